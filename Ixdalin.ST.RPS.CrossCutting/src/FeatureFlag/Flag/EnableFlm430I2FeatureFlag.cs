/*
 * Feature flag deriving from KeyFileFeatureToggle with an IHashCompute; IsFeatureEnabled forwards
 * the inherited FeatureEnabled result unchanged.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
	using Ixdalin.ST.RPS.CrossCutting.Cryptography;

	public class EnableFlm430I2FeatureFlag : KeyFileFeatureToggle, IEnableFlm430I2FeatureFlag
	{
		/// <inheritdoc />
		public EnableFlm430I2FeatureFlag(IHashCompute hashCompute)
			: base(hashCompute)
		{
		}

		public bool IsFeatureEnabled => FeatureEnabled;
	}
}
