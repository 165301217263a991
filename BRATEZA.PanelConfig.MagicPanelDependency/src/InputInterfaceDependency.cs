/*
 * Adjusts input nodes on I/O modules. Properties are normalised on update, display names are set
 * from position and role, tooltips show line monitoring and contact type, and empty resistor and
 * reset-unlatch values get defaults. The domain context provider supplies the account version,
 * which decides whether an Unused usage type is kept. Display name rules are tried in a fixed
 * order, fire extinguishing first, then feedback, then unused, and the first match wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Localization;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class InputInterfaceDependency : CIOModuleInputDependency_Panel_2_1
  {
    private readonly IDomainContextProvider _domainContextProvider;
    /// <summary>
    /// These are 1-based input positions: position 1 is labelled as the extinguishing fault and
    /// position 2 as the extinguishing activation, but only when a sibling relay output is a fire
    /// extinguisher.
    /// </summary>
    private readonly int[] _reservedFireExtinguishingInputs = new int[] { 1, 2 };

    public InputInterfaceDependency(IEnvironment environment, IDomainContextProvider domainContextProvider)
      : base(environment)
    {
      this._domainContextProvider = domainContextProvider;
    }

    public override bool OnUpdateOfProperties(
      IConfigurationNode oCurrentNode,
      System.Windows.Forms.TreeNode oCurrentTreeNode,
      System.Collections.ArrayList oOldProperties)
    {
      // For accounts older than Version4Iteration6, an Unused usage type is replaced by the
      // modifier's default raw value, or by an empty string when there is no modifier. This
      // happens before the base update, so the base sees the replaced value.
      if ((UsageType) oCurrentNode.GetPropertyValueAsString(DevicePropertyName.UsageType) == UsageType.Unused && this._domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4Iteration6))
      {
        CPropertyModifiers customPropertyModifier = oCurrentNode.GetCustomPropertyModifier((string) DevicePropertyName.UsageType);
        oCurrentNode.SetPropertyValue((string) DevicePropertyName.UsageType, customPropertyModifier?.DefaultRawValue ?? string.Empty);
      }
      return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
    }

    public override bool ExecuteComputeDependency(IConfigurationNode oTreeNode, string sModifier)
    {
      bool flag = base.ExecuteComputeDependency(oTreeNode, sModifier);
      // Gives the 1-based position among sibling Flm430Input nodes, so the third input gets 3. If
      // the node is not among them, IndexOf returns -1 and num becomes 0, which matches no
      // reserved input.
      int num = Array.IndexOf<IConfigurationNode>(oTreeNode.Parent().ChildrenOf(DeviceNodeName.Flm430Input), oTreeNode) + 1;
      if ((bool) oTreeNode.IsDevice(DeviceNodeName.Flm430Input))
        oTreeNode.m_sDisplayName = Regex.Replace(oTreeNode.m_sDisplayName, "^I\\d+\\s(.+)$", string.Format("I{0} $1", (object) num));
      // Applies only when some sibling relay output has the fire extinguisher type and this input
      // is at position 1 or 2; the early return keeps the later feedback and unused rules from
      // overwriting the label.
      if (oTreeNode.Parent().ChildrenOf(DeviceNodeName.RelayOutput).Any<IConfigurationNode>((Func<IConfigurationNode, bool>) (node => (SecurityItemType) node.GetPropertyRaw(DevicePropertyName.SiType) == SecurityItemType.MpSiFireExtinguisher)) && ((IEnumerable<int>) this._reservedFireExtinguishingInputs).Contains<int>(num))
      {
        // Keeps the "word - word -" head and replaces the rest: "I1 - Input - Door" at position 1
        // becomes "I1 - Input - " followed by the fault text.
        oTreeNode.m_sDisplayName = Regex.Replace(oTreeNode.m_sDisplayName, "^(\\w+\\s-\\s\\w+\\s-).+$", "$1 " + (num == 1 ? Message.ExtinguishingFault : Message.ExtinguishingActivation));
        return flag;
      }
      if (FeedbackConfigurationNodeLogic.IsUsedAsFeedback(oTreeNode))
      {
        oTreeNode.m_sDisplayName = Regex.Replace(oTreeNode.m_sDisplayName, "^(\\w+\\s-\\s\\w+\\s-).+$", "$1 " + Message.Feedback);
        return flag;
      }
      // An SiNumber of 0 counts as unused, but only when neither the extinguishing nor the
      // feedback label applied.
      if (oTreeNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) == 0)
        oTreeNode.m_sDisplayName = Regex.Replace(oTreeNode.m_sDisplayName, "^(\\w+\\s-\\s\\w+\\s-).+$", "$1 " + Message.Unused);
      return flag;
    }

    public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
    {
      // A feedback input gets a tooltip built entirely here, and the base tooltip is never
      // computed.
      if (FeedbackConfigurationNodeLogic.IsUsedAsFeedback(oCurrentNode))
      {
        StringBuilder stringBuilder = new StringBuilder();
        int portNumber = oCurrentNode.GetPropertyValueAsInteger(DevicePropertyName.Port);
        // Under an Flm430I2M1 the settings come from the first output sibling: port 2 reads the
        // first settings pair, and any other port reads the second.
        if ((bool) oCurrentNode.Parent().IsDevice(DeviceNodeName.Flm430I2M1))
        {
          IConfigurationNode configurationNode = oCurrentNode.Parent().FirstChildOf(DeviceNodeName.Flm430Output);
          if (portNumber == 2)
          {
            stringBuilder.AppendLine(Message.LineMonitoring + ": " + configurationNode.GetPropertyValueAsString(DevicePropertyName.OperatingMode1));
            stringBuilder.Append(Message.ContactType + ": " + configurationNode.GetPropertyValueAsString(DevicePropertyName.InvertActivation1));
            oCurrentNode.m_sToolTip = stringBuilder.ToString();
            return true;
          }
          stringBuilder.AppendLine(Message.LineMonitoring + ": " + configurationNode.GetPropertyValueAsString(DevicePropertyName.OperatingMode2));
          stringBuilder.Append(Message.ContactType + ": " + configurationNode.GetPropertyValueAsString(DevicePropertyName.InvertActivation2));
          oCurrentNode.m_sToolTip = stringBuilder.ToString();
          return true;
        }
        // For other parents, the parent's descendants are searched for a feedback input on the
        // same port. If none is found, the null-conditional reads give null, so each line ends
        // right after its label.
        IConfigurationNode configurationNode1 = oCurrentNode.Parent().Descendants((Func<IConfigurationNode, bool>) (a => (bool) a.IsDevice(DeviceNodeName.FeedbackInput) && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber)).FirstOrDefault<IConfigurationNode>();
        stringBuilder.AppendLine(Message.LineMonitoring + ": " + configurationNode1?.GetPropertyValueAsString(DevicePropertyName.OperatingMode));
        stringBuilder.Append(Message.ContactType + ": " + configurationNode1?.GetPropertyValueAsString(DevicePropertyName.InvertActivation));
        oCurrentNode.m_sToolTip = stringBuilder.ToString();
        return true;
      }
      // Non-feedback inputs keep the base tooltip; Flm430Input nodes then get a blank line plus
      // their own monitoring and contact type appended.
      bool flag = base.OnUpdateOfToolTip(oCurrentNode);
      if ((bool) oCurrentNode.IsDevice(DeviceNodeName.Flm430Input))
      {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendLine(oCurrentNode.m_sToolTip);
        stringBuilder.AppendLine();
        stringBuilder.AppendLine(Message.LineMonitoring + ": " + oCurrentNode.GetPropertyValueAsString(DevicePropertyName.OperatingMode));
        stringBuilder.Append(Message.ContactType + ": " + oCurrentNode.GetPropertyValueAsString(DevicePropertyName.InvertActivation));
        oCurrentNode.m_sToolTip = stringBuilder.ToString();
      }
      return flag;
    }

    public override bool OnSave(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
    {
      bool flag = base.OnSave(oCurrentNode, oCurrentTreeNode);
      // This runs after the base save. On Flm430I4R2 or Flm430I2 modules, a resistor property that
      // exists but is empty is saved as "RESISTOR_3K3".
      if ((bool) oCurrentNode.Parent().IsAnyDevice(DeviceNodeName.Flm430I4R2, DeviceNodeName.Flm430I2) && oCurrentNode.HasProperty(DevicePropertyName.Resistor) && string.IsNullOrEmpty(oCurrentNode.GetPropertyRaw(DevicePropertyName.Resistor)))
        oCurrentNode.SetPropertySaveValue(DevicePropertyName.Resistor, "RESISTOR_3K3");
      return flag;
    }

    public override bool OnAddition(IConfigurationNode oNewAddedNode, System.Windows.Forms.TreeNode oNewAddedTreeNode)
    {
      // Runs before the base addition, so an empty reset-unlatch delay on Flm430I4R2 inputs is
      // already "0" when the base sees it.
      if ((bool) oNewAddedNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2) && oNewAddedNode.HasProperty(DevicePropertyName.ResetUnlatchDelay) && string.IsNullOrEmpty(oNewAddedNode.GetPropertyRaw(DevicePropertyName.ResetUnlatchDelay)))
        oNewAddedNode.SetPropertySaveValue(DevicePropertyName.ResetUnlatchDelay, "0");
      return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
    }
  }
}
