using System;
using System.IO;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Service.Tests
{
    /// <summary>
    /// The container as the launcher builds it for 048, with the two things the host hands in
    /// (installation folders, the open configuration's settings) pointing at a temporary folder.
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
                container.RegisterInstance<IAppConfiguration>(new Folders())
                    .RegisterInstance<IConfigurationSettingsContext>(new NoConfiguration());
            }

            public void AfterBuild(IContainer container)
            {
            }
        }

        private sealed class Folders : IAppConfiguration
        {
            public string InstallationDirectory() => Root;
            public string ToolsDirectory() => Root;
        }

        private sealed class NoConfiguration : IConfigurationSettingsContext
        {
            public Setting? Get(SettingName name) => null;
            public void Set(Setting setting) { }
            public void Set(Setting[] settings) { }
        }
    }
}
