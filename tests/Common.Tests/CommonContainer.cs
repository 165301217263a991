using System;
using System.IO;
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
    }
}
