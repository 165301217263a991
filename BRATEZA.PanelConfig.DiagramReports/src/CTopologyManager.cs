using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// The topology manager of an environment (one per environment; the topology editor takes it with GetInstance).
    /// </summary>
    public class CTopologyManager
    {
        private static readonly Dictionary<IEnvironment, CTopologyManager> sm_oInstances = new Dictionary<IEnvironment, CTopologyManager>();

        private CTopologyManager(IEnvironment oEnv)
        {
            Environment = oEnv;
        }

        public IEnvironment Environment { get; }

        public static CTopologyManager GetInstance(IEnvironment oEnv)
        {
            lock (sm_oInstances)
            {
                if (!sm_oInstances.TryGetValue(oEnv, out var oManager))
                {
                    sm_oInstances[oEnv] = oManager = new CTopologyManager(oEnv);
                }
                return oManager;
            }
        }
    }
}
