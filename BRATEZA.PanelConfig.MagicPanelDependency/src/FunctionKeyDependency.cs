/*
 * Handles function keys whose LED lives in a non-visible FUNCTION_KEY_LED child node. Validation
 * and property updates first call the FUNCTION_KEY_LED dependency for the LED, then the base SI
 * handling for the key, and end by refreshing the display name. GetConnectedNodes finds STATUS
 * nodes whose group SI number and own sub number match the LED's. OnDeletion removes those nodes
 * before the key itself is deleted, but only when the LED carries positive numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.PanelConfiguration.FunctionKey;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
/// <summary>
/// Dependency for managing function key behavior in PanelConfig
/// </summary>
internal class FunctionKeyDependency : CGenericSIDependency, IConnectedNodesDependency
{
    public FunctionKeyDependency(IEnvironment oEnv) : base(oEnv)
    {
        // intentionally left blank
    }

    /// <summary>
    /// Gets status nodes configured with the same SI and sub number as the LED of the function key
    /// </summary>
    public IEnumerable<IConfigurationNode> GetConnectedNodes(IConfigurationNode baseNode)
    {
        if (!FunctionKeyDataBridge.IsFunctionKey(baseNode))
        {
            return Enumerable.Empty<IConfigurationNode>(); //Input is not a function key, nothing to be done
        }

        var ledNode = FunctionKeyDataBridge.GetLedNode(baseNode);
        if (ledNode == null)
        {
            return Enumerable.Empty<IConfigurationNode>(); //No configured LED available yet, nothing to be done
        }

        var siNumber = CBasicHelperClass.ConvertToInt(ledNode.GetPropertyValue("siNumber"));
        var subNumber = CBasicHelperClass.ConvertToInt(ledNode.GetPropertyValue("subNumber"));

        // Either number below 1 means the LED is not yet bound; for example, SI 3 with sub 0
        // yields no nodes.
        if (siNumber < 1 || subNumber < 1)
        {
            return Enumerable.Empty<IConfigurationNode>(); //No configured SI/SubNumber info available yet, nothing to be done
        }
        
        // The search covers the whole panel of the base node, at this fixed type path.
        var statusNodeArray = TreeQuery.FindInPanelByType(baseNode, "PANEL/LOGICAL_GROUPING/STATUS_ADMIN/STATUS_GROUP/STATUS");

        if (statusNodeArray == null)
        {
            return Enumerable.Empty<IConfigurationNode>(); //No available status node -- abort
        }

        // The SI number is read from each status node's parent group and the sub number from the
        // status node itself. Example: an LED with SI 4 and sub 2 matches a STATUS node with
        // subNumber 2 in a group with siNumber 4. ToList fixes the result before callers such as
        // OnDeletion delete from the tree.
        return statusNodeArray
            .Select(node => new
            {
                node,
                nodeSiNumber = CBasicHelperClass.ConvertToInt(node.m_oParent.GetPropertyValue("siNumber"))
            })
            .Select(a => new{ da = a , nodeSubNumber = CBasicHelperClass.ConvertToInt(a.node.GetPropertyValue("subNumber"))})
            .Where(a => a.nodeSubNumber == subNumber && a.da.nodeSiNumber == siNumber)
            .Select(a => a.da.node)
            .ToList();
    }

    /// <summary>
    /// The LED and the key are checked into separate lists. Key errors are then appended before LED
    /// errors, with an empty line before each group when oErrors already holds entries. The result
    /// is true if either check returned true.
    /// </summary>
    public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, ArrayList oErrors, System.Collections.SortedList oControlPropertyMapping, System.Collections.SortedList oControlList)
    {
        bool bReturn = false;

        ArrayList[] errorListArray =
        {
            new ArrayList(),
            new ArrayList()
        }; //Array contains {Function key Errors, Led errors}, to be sorted after checking individual items

        bReturn |= DependencyManager.GetDependencyObject("FUNCTION_KEY_LED").CheckForCorrectValues(
            oCurrentNode.GetNonVisibleNode("FUNCTION_KEY_LED"),
            null,
            errorListArray[1],
            oControlPropertyMapping,
            oControlList);

        bReturn |= base.CheckForCorrectValues(
            oCurrentNode,
            oCurrentTreeNode,
            errorListArray[0],
            oControlPropertyMapping,
            oControlList);

        //Sorting Error messages
        foreach (var errors in errorListArray)
        {
            // Empty groups add nothing, so no blank separator appears for them.
            if (errors.Count != 0)
            {
                if (oErrors.Count > 0)
                {
                    oErrors.Add(string.Empty);
                }

                oErrors.AddRange(errors);
            }
        }

        // The display name is refreshed after every check, whatever the outcome.
        UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

        return bReturn;
    }

    /// <summary>
    /// The LED dependency receives values taken from the FunctionKeyElement in the transient bag as
    /// its old-property list. If that element is missing, each entry becomes an empty string.
    /// </summary>
    public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, ArrayList oOldProperties)
    {
        bool hasChanges = false;

        var ledNode = oCurrentNode.GetNonVisibleNode("FUNCTION_KEY_LED");

        var currentView = oCurrentNode.TransientBag[CTreeNode.TransientKey.FunctionKeyObject] as FunctionKeyElement;

        // The positional layout passed on is label, SI type, SI number, sub number, rest position.
        var ledArray = new[]{
            currentView?.Led.Label ?? string.Empty,
            currentView?.Led.SecurityItemType ?? string.Empty,
            currentView?.Led.SecurityItemNumber.ToString() ?? string.Empty,
            currentView?.Led.SubNumber.ToString() ?? string.Empty,
            currentView?.Led.RestPosition.ToString() ?? string.Empty
        };

        var ledProps = new ArrayList(ledArray);

        hasChanges |= DependencyManager.GetDependencyObject("FUNCTION_KEY_LED").OnUpdateOfProperties(ledNode, null, ledProps);

        hasChanges |= base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

        UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

        return hasChanges;
    }

    /// <summary>
    /// If the LED's SI or sub number is not positive, no status nodes are touched. Otherwise every
    /// connected status node is deleted through the environment's deletion object, which is skipped
    /// if absent, and then the key itself is deleted.
    /// </summary>
    public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
    {
        var view = new FunctionKeyElement();
        FunctionKeyDataBridge.PopulateFunctionKeyFromNode(oNodeToBeDeleted, view);
        
        if (view.Led.SecurityItemNumber <= 0 || view.Led.SubNumber <= 0)
        {
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }

        var nodes = GetConnectedNodes(oNodeToBeDeleted);   
        var deleteObject = m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion;
        foreach (var node in nodes)
        {
            deleteObject?.DeleteNode(node, node.LinkedTreeNode);
        }

        return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
    }
}
}
