using System;
using System.Collections.Generic;
using System.IO;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;

namespace Common.Tests
{
    /// <summary>
    /// The container as the launcher builds it from the registers of 038 (feature flags), 015, 048
    /// and the classic part; the data folder (database, configurations) in a temporary folder.
    /// </summary>
    public static class CommonContainer
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "common-tests-" + Guid.NewGuid().ToString("N"));

        private static readonly Lazy<IContainer> Instance = new Lazy<IContainer>(() =>
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
            return ContainerBridge.Initialize(new IContainerRegister[]
            {
                new FeatureFlagContainerRegister(),
                new BRATEZA.PanelConfig.Common.Bootstrap(),
                new Ixdalin.BT.RPS.Service.Bootstrap(),
                new RAMVMain.Bootstrap()
            });
        });

        public static T Resolve<T>() where T : class => Instance.Value.Resolve<T>();

        /// <summary>
        /// An environment over the node definitions, made the current one, as the editor makes it.
        /// </summary>
        public static CEnvironmentClass CurrentEnvironment(string definitions, AccountVersion version)
        {
            Directory.CreateDirectory(Root);
            var file = Path.Combine(Root, "definitions-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, definitions);
            var environment = new CEnvironmentClass(null) { GetCurrentAccountVersion = version };
            environment.LoadDefaultNodes(file);
            ((EnvironmentProvider)Resolve<IEnvironmentProvider>()).SetCurrentEnvironment(environment);
            return environment;
        }

        /// <summary>
        /// The top nodes of a configuration file, read by the configuration reader of the environment.
        /// </summary>
        public static List<IConfigurationNode> ReadConfiguration(CEnvironmentClass environment, string configuration)
        {
            var file = Path.Combine(Root, "configuration-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, configuration);
            var nodes = new List<IConfigurationNode>();
            Xunit.Assert.True(new CXMLReadWrite(environment).ReadConfigurationXMLFile(nodes, file, false));
            return nodes;
        }
    }
}
