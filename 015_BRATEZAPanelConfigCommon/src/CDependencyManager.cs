namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Runs the dependency rules of the node definitions (add, delete, move, consistency check) for
	/// the nodes of one configuration. Its members join as the code that calls them joins the build.
	/// </summary>
	public class CDependencyManager
	{
	}
}
