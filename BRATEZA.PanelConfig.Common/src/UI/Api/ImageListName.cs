/*
 * Wraps an image list name in a value type that can only be created through its predefined
 * members, such as Small16; ToString returns the wrapped name.
 */
namespace BRATEZA.PanelConfig.Common.UI.Api
{
    public struct ImageListName
    {
        public static ImageListName Small16 => new ImageListName("Small16");

        private string Value { get; }
        private ImageListName(string name)
        {
            Value = name;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
