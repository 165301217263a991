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

		/// <summary>
		/// Attaches oValue under oKey unless the environment (where there is one) already holds an object there:
		/// the first of a kind made for an environment is its object from the start.
		/// </summary>
		public static void AttachIfNone(this IEnvironment self, object oKey, object oValue)
		{
			if (self != null && self.GetObject(oKey) == null)
			{
				self.AttachObject(oKey, oValue);
			}
		}
	}
}
