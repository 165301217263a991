using System;
using System.IO;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Service.Tests
{
    /// <summary>
    /// The container as the launcher builds it for 048, with the open configuration's settings
    /// (handed in by the host) left empty and the user folder in a temporary folder.
    /// </summary>
    public static class ServiceContainer
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "service-tests-" + Guid.NewGuid().ToString("N"));

        private static readonly Lazy<IContainer> Instance = new Lazy<IContainer>(() =>
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            return ContainerBridge.Initialize(new IContainerRegister[] { new Ixdalin.BT.RPS.Service.Bootstrap(), new HostRegister() });
        });

        public static T Resolve<T>() where T : class => Instance.Value.Resolve<T>();

        private sealed class HostRegister : IContainerRegister
        {
            public void RegisterServices(IContainer container)
            {
                container.RegisterInstance<IConfigurationSettingsContext>(new NoConfiguration());
            }

            public void AfterBuild(IContainer container)
            {
            }
        }

        private sealed class NoConfiguration : IConfigurationSettingsContext
        {
            public Setting? Get(SettingName name) => null;
            public void Set(Setting setting) { }
            public void Set(Setting[] settings) { }
        }
    }
}
