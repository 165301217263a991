/*
 * Feature flag built on KeyFileFeatureToggle, which receives the IHashCompute; IsFeatureEnabled
 * just returns the base FeatureEnabled value.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
	using Ixdalin.ST.RPS.CrossCutting.Cryptography;

	public class EnableFab430RflFeatureFlag : KeyFileFeatureToggle, IEnableFab430RflFeatureFlag
	{
		/// <inheritdoc />
		public EnableFab430RflFeatureFlag(IHashCompute hashCompute)
			: base(hashCompute)
		{
		}

		public bool IsFeatureEnabled => FeatureEnabled;
	}
}
