/*
 * Handles monitored relay outputs. Control-type outputs show their bypass and block settings as
 * the tooltip in place of the base one. A NAC-type output whose SiNumber is still 0 is marked
 * invalid before it is added.
 */
using System.Text;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Localization;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class MonitoredOutputDependency : CLsnIRelay1Dependency
  {
    public MonitoredOutputDependency(IEnvironment oEnv)
      : base(oEnv)
    {
    }

    public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
    {
      // Only control-type outputs get the custom tooltip; every other type falls through to the
      // base tooltip.
      if ((SecurityItemType) oCurrentNode.GetPropertyRaw(DevicePropertyName.SiType) != SecurityItemType.MpSiControl)
        return base.OnUpdateOfToolTip(oCurrentNode);
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.AppendFormat("{0}: {1}", (object) Message.Bypass, (object) oCurrentNode.GetProperty(DevicePropertyName.Bypassable));
      stringBuilder.AppendLine();
      stringBuilder.AppendFormat("{0}: {1}", (object) Message.Block, (object) oCurrentNode.GetProperty(DevicePropertyName.Blockable));
      oCurrentNode.m_sToolTip = stringBuilder.ToString();
      return true;
    }

    public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
    {
      bool flag = base.OnBeforeAddition(oNewAddedNode);
      int valueAsInteger = oNewAddedNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
      // The check runs after the base hook, so it sees any SiNumber the base assigned; a NAC
      // output left at 0 is saved as invalid.
      if ((SecurityItemType) oNewAddedNode.GetPropertyRaw(DevicePropertyName.SiType) == SecurityItemType.MpSiNac && valueAsInteger == 0)
        oNewAddedNode.SetPropertySaveValue(DevicePropertyName.SiType, SecurityItemType.MpSiInvalid.ToString());
      return flag;
    }
  }
}
