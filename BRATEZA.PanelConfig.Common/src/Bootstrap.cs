/*
 * Fills the dependency-injection container with this library's services through RegisterServices;
 * AfterBuild does nothing. A few objects are built or fetched once here and registered as
 * instances: the domain data, the environment provider and its context provider, the energy-zone
 * calculator, the tree event dispatcher, and the container itself. Every holder that resolves one
 * of these shares that same object, while RegisterType entries name only a type and leave its
 * construction to the container. Many classes go under one interface, such as the
 * consistency-check listeners and handlers and the node-dialog event listeners, so adding a rule
 * of those kinds means one more line in its chain. The Fpe8000BcmExclusivityValidation class is
 * mapped to four interfaces at once, so the insert dialog, the validation notes, the
 * auto-detection and the panel view all reach the same rule class.
 */
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Loader;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Configuration;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.EULA;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Registers the services of this library that carry no RegisterAs attribute (the classes
    /// with the attribute are registered by the container's attribute scan).
    /// </summary>
    public class Bootstrap : IContainerRegister
    {
        /// <summary>
        /// Only records registrations, and the order follows the groups below. The objects
        /// registered by instance exist as soon as this method returns: DomainData,
        /// EnvironmentProvider and DomainContextProvider are constructed here, and
        /// EnergyZone.Instance and ConfigurationTreeEventDispatcher.Instance are read here. The
        /// classes given to RegisterType are named only by type, and this method builds none of
        /// them itself. Each registration call returns the container, which is why the calls of one
        /// group are written as a single chain.
        /// </summary>
        public void RegisterServices(IContainer container)
        {
            // The domain catalogues, one store for the whole program.
            var domainData = new DomainData();
            // The store is filled before it is registered, so the object the container hands out
            // already holds the family-generation catalogue. Because every holder receives this
            // same object, anything added to it later is seen by all of them. Further catalogues
            // belong here as more Add calls, placed before the RegisterInstance below.
            domainData.Add(FamilyGenerationCatalogue.All);
            // Registered as an instance rather than a type, so the container does not construct a
            // DomainData of its own. Every resolution of IDomainData yields the object filled on
            // the line above.
            container.RegisterInstance<IDomainData>(domainData);

            // The environment of the open configuration (the editor hands it in), one for the whole program.
            var environmentProvider = new EnvironmentProvider();
            // Both registrations share the one EnvironmentProvider. The DomainContextProvider
            // receives that same object in its constructor, so the provider resolved through
            // IEnvironmentProvider and the one the context provider holds are the same object.
            // Creating a second EnvironmentProvider for the context provider would leave the two
            // holding different providers. The second RegisterInstance chains onto the container
            // returned by the first.
            container.RegisterInstance<IEnvironmentProvider>(environmentProvider)
                .RegisterInstance<IDomainContextProvider>(new DomainContextProvider(environmentProvider));

            // The end user licence shown on the About page.
            container.RegisterType<EulaLicenceApi, IEulaLicenceApi>();

            // Stored configurations: upgrade/convert candidates and deleting (used by 048's ConfigurationService).
            container.RegisterType<ConfigurationConvertHandler, IConfigurationConvertHandler>()
                .RegisterType<ConfigurationDeleteHandler, IConfigurationDeleteHandler>();

            // The energy zones of the panel modules (one calculator for the whole program).
            container.RegisterInstance<IEnergyZone>(EnergyZone.Instance);

            // The configuration tree's events (deletions) for the panel-module rail editor.
            container.RegisterInstance<UI.IConfigurationTreeEventDispatcher>(UI.ConfigurationTreeEventDispatcher.Instance);

            // Consistency check: the runner and the rules without an attribute.
            container.RegisterType<ConsistencyCheckRunner>()
                .RegisterType<UnsupportedFsiServerExistingConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<UnsupportedOpcServerExistingConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<UnsupportedUgmServerExistingConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<DuplicatedAddressesInLsnDevicesConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<UnsupportedModulesConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<Fnx425USounderUnavailableToneConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<Fnx425USounderNacActivationGroupUnavailableToneConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<EnergyZoneCurrentLimitConsistencyCheckHandler, IConsistencyCheckHandler>()
                .RegisterType<EnergyZoneEno0000ALimitConsistencyCheckHandler, IConsistencyCheckHandler>()
                .RegisterType<EnergyZoneModuleDistributionHintConsistencyCheckHandler, IConsistencyCheckHandler>()
                .RegisterType<EnergyZoneModuleOrderConsistencyCheckHandler, IConsistencyCheckHandler>()
                .RegisterType<EnergyZoneMultipleBatteryControllersConsistencyCheckHandler, IConsistencyCheckHandler>()
                .RegisterType<EnergyZoneSlotConsistencyCheckHandler, IConsistencyCheckHandler>()
                .RegisterType<IntermediateAlarmStorageWithLineMonitoringConsistencyCheckHandler, IConsistencyCheckHandler>()
                .RegisterType<PanelModuleDuplicateSlotConsistencyCheckHandler, IConsistencyCheckHandler>();

            // The node dialogs' life-cycle rules (Create, Load, Shown, Apply), fired by CNodeDialog through the dispatcher.
            container.RegisterType<UI.Dialog.Control.GroupBoxExtendedBehaviorUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.SerialNumberAsIdUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.ConfigurableLedUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.DualGroupDependencyUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.RelayAllowedAdministrationUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Logical.TriggerConditionUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Module.CzmExtendedLineMonitoringUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.RemoteService.EffiLinkUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Dialog.Control.ControlValidationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.DefaultUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.ControlMonitoredUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.Flm420OutputSiTypeUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.InvalidSecurityItemTypeUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.RelayInputCompliantAccordingToVds2496UiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.TransmissionDeviceResistanceOutOfBoundsUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.UnusedUsageTypeUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Logical.IntermediateAlarmStorageWithLineMonitoringUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Logical.ResetActionEnumerationUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Module.DisableSlotEditUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Module.Lsn.HideTi13BatteryPowerPropertiesUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Module.Lsn.LsnExtendedLineMonitoringUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.DisabledSounderActivationTonesUiConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.NestedElementsUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.PreventEditUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Network.AssignedServerUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Panel.PanelConfigurationRedundancyUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.InputInterfaceUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.InputLineMonitoringDiagramUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.InputUsedAsFeedbackUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.Input2RelayVoltageMonitoringUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.RelayOutputUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.NacMonitoredUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Device.WirelessGateway.WirelessGatewayDeviceUniqueRadioIdUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Module.Lsn.LsnConfigurationUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Panel.PreventPanelChangeWithLimitsUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Panel.PreventLicenceChangeWithLimitsUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Panel.PanelConfigurationUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>()
                .RegisterType<UI.Domain.Module.ResetChildrenPortConfigurationUiDeviceConfigurationEventListener, IUiDeviceConfigurationEventListener>();

            // The panel licence: its features, the licence change and the overview the panel dialog opens (resolved
            // through the container, which hands itself to the panel dialog's licence rule).
            container.RegisterInstance<IContainer>(container)
                .RegisterType<Domain.Licence.LicenceFeatureBuildingManagementSystem, Domain.Licence.ILicenceFeature>()
                .RegisterType<Domain.Licence.LicenceFeatureHierarchyPanel, Domain.Licence.ILicenceFeature>()
                .RegisterType<Domain.Licence.LicenceFeatureVoiceAlarmSystem, Domain.Licence.ILicenceFeature>()
                .RegisterType<Domain.Licence.LicenceFeatureLogic, Domain.Licence.ILicenceFeatureLogic>()
                .RegisterType<UI.Dialog.PanelLicenceOverviewDialog>();

            // The node tree to the safety system overview export (048's mapper hands it on).
            container.RegisterType<Mapper.CTreeNodeToConfigurationNetworkHandler, Ixdalin.BT.RPS.Service.Mapper.IMapHandler>()
                .RegisterType<Mapper.ModuleSystemOverview.SystemOverviewPropertiesFactory, Mapper.ModuleSystemOverview.ISystemOverviewPropertiesFactory>()
                .RegisterType<Mapper.ModuleProperties.ModulePropertiesFactory, Mapper.ModuleProperties.IModulePropertiesFactory>()
                .RegisterType<Mapper.LsnDeviceProperties.DevicePropertiesFactory, Mapper.LsnDeviceProperties.IDevicePropertiesFactory>();

            // The panel-module checks of the insert dialog, the auto-detection and the panel view.
            container.RegisterType<UI.Domain.Validation.Fpe8000BcmExclusivityValidation, UI.Domain.IInsertDialogValidation, UI.Domain.IValidationNote, UI.Domain.IAutoDetectionValidation, UI.Domain.IBaseFrmPanelViewValidation>();
        }

        /// <summary>
        /// Nothing needs to run once the container is built.
        /// </summary>
        public void AfterBuild(IContainer container)
        {
        }
    }
}
