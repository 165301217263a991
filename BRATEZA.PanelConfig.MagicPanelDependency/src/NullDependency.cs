/*
 * A dependency that adds nothing to CBaseDependency.
 */
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class NullDependency : CBaseDependency
  {
    public NullDependency(IEnvironment environment)
    {
    }
  }
}
