namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The environment of the configuration that is open: resources (texts by number), default
	/// node table, installation paths and the panel-type switches. Its members join as the code
	/// that calls them joins the build.
	/// </summary>
	public interface IEnvironment
	{
	}
}
