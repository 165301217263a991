namespace BRATEZA.PanelConfig.Common.Extension
{
	public static class EnvironmentExtension
	{
		/// <summary>
		/// The text of the resource id written as a number ("94647"); other ids are returned as they are.
		/// </summary>
		public static string GetResource(this IEnvironment self, string sResourceId)
		{
			return int.TryParse(sResourceId, out int iResourceId) ? self.GetResource(iResourceId) : sResourceId;
		}
	}
}
