namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// A property filter for finding the node above another one; the rules pass none (null), which finds it by name alone.
	/// </summary>
	public class CPropertyRelated
	{
	}
}
