/*
 * Feature flag on top of KeyFileFeatureToggle, given an IHashCompute; its IsFeatureEnabled
 * property simply exposes the inherited FeatureEnabled value.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
	using Ixdalin.ST.RPS.CrossCutting.Cryptography;

	public class EnableShowAllForResetActionFeatureFlag : KeyFileFeatureToggle, IEnableShowAllForResetActionFeatureFlag
	{
		/// <inheritdoc />
		public EnableShowAllForResetActionFeatureFlag(IHashCompute hashCompute)
			: base(hashCompute)
		{
		}

		public bool IsFeatureEnabled => FeatureEnabled;
	}
}
