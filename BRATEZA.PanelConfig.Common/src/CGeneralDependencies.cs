namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The rules that apply to the whole configuration rather than to one kind of node
	/// (registered under CKeys.General): ordering of nodes, login to a panel, ...
	/// </summary>
	public class CGeneralDependencies : CNodeDependency
	{
		public CGeneralDependencies(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
