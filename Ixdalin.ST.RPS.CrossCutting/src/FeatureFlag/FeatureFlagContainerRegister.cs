/*
 * Registers the feature flag container, its state validator and every flag class. Each flag class
 * is registered under its marker interface and under IFeatureFlag. The IFeatureFlag registrations
 * are what the container and the validator receive as their flag collection, so a flag missing
 * that service is never seen by IsFeatureEnabled or ValidateFeatureFlags.
 */
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    /// <summary>
    /// Registers every feature flag under its own interface and as IFeatureFlag, with the flag
    /// container and the state validator.
    /// </summary>
    public class FeatureFlagContainerRegister : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
            // To add a flag, add a line naming its class, its marker interface and IFeatureFlag.
            // Only the named services are registered, so a flag class cannot be resolved as
            // itself.
            container
                .RegisterType<FeatureFlagContainer, IFeatureFlagContainer>()
                .RegisterType<FeatureFlagStateValidator, IFeatureFlagStateValidator>()
                .RegisterType<BypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag, IBypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag, IFeatureFlag>()
                .RegisterType<CreateConfigurationDevelopmentFileFeatureFlag, ICreateConfigurationDevelopmentFileFeatureFlag, IFeatureFlag>()
                .RegisterType<DisableFirmwareCheckFeatureFlag, IDisableFirmwareCheckFeatureFlag, IFeatureFlag>()
                .RegisterType<EnableFab430RflFeatureFlag, IEnableFab430RflFeatureFlag, IFeatureFlag>()
                .RegisterType<EnableFlm430I2FeatureFlag, IEnableFlm430I2FeatureFlag, IFeatureFlag>()
                .RegisterType<EnableFlm430I2M1FeatureFlag, IEnableFlm430I2M1FeatureFlag, IFeatureFlag>()
                .RegisterType<EnableFpe8000BcmModuleFeatureFlag, IEnableFpe8000BcmModuleFeatureFlag, IFeatureFlag>()
                .RegisterType<EnableFpp5000IfmFeatureFlag, IEnableFpp5000IfmFeatureFlag, IFeatureFlag>()
                .RegisterType<EnableRemoteServicesConfigurationFeatureFlag, IEnableRemoteServicesConfigurationFeatureFlag, IFeatureFlag>()
                .RegisterType<EnableShowAllForResetActionFeatureFlag, IEnableShowAllForResetActionFeatureFlag, IFeatureFlag>()
                .RegisterType<EnableTransformToBinaryContextMenuFeatureFlag, IEnableTransformToBinaryContextMenuFeatureFlag, IFeatureFlag>()
                .RegisterType<EnableVasUpgradesFeatureFlag, IEnableVasUpgradesFeatureFlag, IFeatureFlag>()
                .RegisterType<ExpertSettingsFeatureFlag, IExpertSettingsFeatureFlag, IFeatureFlag>()
                .RegisterType<FastFaultIndicationFeatureFlag, IFastFaultIndicationFeatureFlag, IFeatureFlag>()
                .RegisterType<ImprovedUserInterfaceFeatureFlag, IImprovedUserInterfaceFeatureFlag, IFeatureFlag>()
                .RegisterType<InputGroupsFeatureFlag, IInputGroupsFeatureFlag, IFeatureFlag>()
                .RegisterType<LegacyUIFeatureFlag, ILegacyUIFeatureFlag, IFeatureFlag>()
                .RegisterType<OfferAllCompatibleTrafosFeatureFlag, IOfferAllCompatibleTrafosFeatureFlag, IFeatureFlag>()
                .RegisterType<SensimSupportFeatureFlag, ISensimSupportFeatureFlag, IFeatureFlag>()
                .RegisterType<ShowLedForMtsFbfFeatureFlag, IShowLedForMtsFbfFeatureFlag, IFeatureFlag>();
        }

        /// <summary>
        /// Left empty, so nothing runs for feature flags at this stage.
        /// </summary>
        public void AfterBuild(IContainer container)
        {
        }
    }
}
