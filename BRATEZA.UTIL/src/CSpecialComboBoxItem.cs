using System.ComponentModel;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// One entry of a CSpecialComboBox: the text it shows and the object it stands for.
	/// </summary>
	[TypeConverter(typeof(CSpecialComboBoxItemConverter))]
	public class CSpecialComboBoxItem
	{
		public CSpecialComboBoxItem()
		{
			Text = string.Empty;
		}

		public CSpecialComboBoxItem(string text, object tag)
		{
			Text = text;
			Tag = tag;
		}

		public string Text { get; set; }

		public object Tag { get; set; }

		public override string ToString()
		{
			return Text;
		}
	}
}
