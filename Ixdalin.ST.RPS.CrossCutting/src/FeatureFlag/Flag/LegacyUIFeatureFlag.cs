/*
 * KeyFileFeatureToggle subclass taking an IHashCompute; IsFeatureEnabled only passes through the
 * base class's FeatureEnabled.
 */
namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag
{
	using Ixdalin.ST.RPS.CrossCutting.Cryptography;

	public class LegacyUIFeatureFlag : KeyFileFeatureToggle, ILegacyUIFeatureFlag
	{
		/// <inheritdoc />
		public LegacyUIFeatureFlag(IHashCompute hashCompute)
			: base(hashCompute)
		{
		}

		public bool IsFeatureEnabled => FeatureEnabled;
	}
}
