/*
 * Handles gateway nodes in the configuration tree. Counting of available slots for adding or
 * moving is handed to CSensorCounter. Saving a gateway stores how many supported devices sit below
 * it. Deleting renumbers ports through the static helper in Fwi270SensorDependency. The
 * consistency check reports child wireless devices that share a radio ID. The sub-element property
 * name comes from the environment's resources and the translation service from the service
 * locator, both fetched once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Device;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class Fwi270Dependency : CSensorDependency
  {
    private readonly string _numberOfSubElementsProperty;
    private CComAdrRelated _comAddressRelated;
    private ITranslation _translation;

    public Fwi270Dependency(IEnvironment environment)
      : base(environment)
    {
      // The property name is read once here, so OnSave always writes to whatever name this
      // resource holds.
      this._numberOfSubElementsProperty = environment.GetResource(20100);
      this._comAddressRelated = (CComAdrRelated) null;
      // The translation service is used only to build the duplicate radio ID error message.
      this._translation = ServiceLocator.GetService<ITranslation>();
    }

    public override int GetAvailable(
      IConfigurationNode oBelow,
      IDefaultConfigurationNode oNodeToAdd,
      List<IConfigurationNode> oAllNodesOfTheSameType,
      List<IConfigurationNode> oAllNodesOfTheSameName,
      System.Collections.ArrayList oAlreadyAddedNodes)
    {
      // This class adds no counting rules of its own; the CSensorCounter result is returned
      // unchanged.
      return CSensorCounter.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
    }

    public override int GetAvailableForMove(
      IConfigurationNode oBelow,
      IConfigurationNode oMovedOrCopiedNode,
      IDefaultConfigurationNode oNodeToAdd,
      System.Windows.Forms.DragDropEffects oDragDropEffects)
    {
      return CSensorCounter.GetAvailableForMove(oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
    }

    public override bool OnSave(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
    {
      // Only gateway nodes get the count, written before base.OnSave runs so the base save sees
      // it; a gateway with three supported descendants stores "3". The base result is dropped and
      // true is always returned.
      if (DeviceFwi270Logic.IsGatewayNode(oCurrentNode))
        oCurrentNode.SetPropertyValue(this._numberOfSubElementsProperty, DeviceFwi270Logic.CountDescendantSupportedDevices(oCurrentNode).ToString());
      base.OnSave(oCurrentNode, oCurrentTreeNode);
      return true;
    }

    public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
    {
      // The base deletion runs first, then the ports of the remaining devices under the parent are
      // renumbered and their display names refreshed.
      base.OnAfterDeletion(oParentCTreeNode);
      Fwi270SensorDependency.ReorderPortPropertyOnGatewayDevices(oParentCTreeNode, (CSensorDependency) this);
      return true;
    }

    public override void Dispose()
    {
      base.Dispose();
      if (this._comAddressRelated == null)
        return;
      this._comAddressRelated.Dispose();
      this._comAddressRelated = (CComAdrRelated) null;
    }

    public override CConsistencyCheckResult ExecuteConsistencyCheck(
      bool bPerNodeConsistencyCheckRequired,
      IConfigurationNode oCTreeNodeObject,
      List<IConfigurationNode> oGroupedNodes,
      string sNodesGroupedOn,
      string sGroupType,
      System.Collections.ArrayList oConsistencyCheckResults,
      System.Windows.Forms.ProgressBar oProgressBar)
    {
      // Collects child devices with a non-blank radio ID, groups them by that ID and keeps each ID
      // used more than once. For example, IDs A, B, A and a blank one yield just ["A"], since
      // blanks are filtered out before grouping.
      string[] array = DeviceFwi270Logic.EnumerateChildDevices(oCTreeNodeObject, (Func<DeviceFwi270Logic.WirelessDeviceData, bool>) (wirelessDeviceData => !string.IsNullOrWhiteSpace(wirelessDeviceData.RadioId))).GroupBy<DeviceFwi270Logic.WirelessDeviceData, string>((Func<DeviceFwi270Logic.WirelessDeviceData, string>) (data => data.RadioId)).Where<IGrouping<string, DeviceFwi270Logic.WirelessDeviceData>>((Func<IGrouping<string, DeviceFwi270Logic.WirelessDeviceData>, bool>) (g => g.Count<DeviceFwi270Logic.WirelessDeviceData>() > 1)).Select<IGrouping<string, DeviceFwi270Logic.WirelessDeviceData>, string>((Func<IGrouping<string, DeviceFwi270Logic.WirelessDeviceData>, string>) (s => s.Key)).ToArray<string>();
      // With no duplicates the normal base checks run; when duplicates exist the base check is
      // skipped and only the error below is reported.
      if (array.Length < 1)
        return base.ExecuteConsistencyCheck(bPerNodeConsistencyCheckRequired, oCTreeNodeObject, oGroupedNodes, sNodesGroupedOn, sGroupType, oConsistencyCheckResults, oProgressBar);
      // The translated text is followed by the duplicate IDs in parentheses, for example " (A,
      // B)".
      string message = this._translation.GetString("94930") + " (" + string.Join(", ", array) + ")";
      // A single error with no autocorrection is built for this node, appended to the shared
      // result list and also returned.
      CConsistencyCheckResult consistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, (CNodeDependency) this);
      consistencyCheckResult.AddError(AutoCorrectionType.eNoAutocorrection, Result.eError, AutoCorrection.eNotCorrected, message, oCTreeNodeObject);
      oConsistencyCheckResults.Add((object) consistencyCheckResult);
      return consistencyCheckResult;
    }
  }
}
