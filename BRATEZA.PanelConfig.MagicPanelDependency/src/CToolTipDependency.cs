/*
 * Builds summary tooltips that count child nodes by kind for the nodes container, counter, day,
 * channel, program and scheduler containers. A tooltip is written only when the base update
 * returns true, and node kinds not handled here get an empty tooltip. In networked mode, saving a
 * counter lifetime node first re-adds the system counters of its sibling COUNTER_ADMIN node. The
 * newer nodes tooltip groups network children by node type and labels each group through the
 * translation service; older account versions use the legacy count of fixed panel types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Panel;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class CToolTipDependency : CNodeDependency
  {
    /// <summary>
    /// Both services are resolved once from the service locator at construction.
    /// </summary>
    private readonly IDomainContextProvider _domainContextProvider;
    private readonly Ixdalin.ST.RPS.CrossCutting.l10n.ITranslation _translation;

    public CToolTipDependency( IEnvironment Env )
      : base( Env )
    {
      _domainContextProvider = Ixdalin.ST.RPS.CrossCutting.DI.ServiceLocator.GetService<IDomainContextProvider>();
      _translation = Ixdalin.ST.RPS.CrossCutting.DI.ServiceLocator.GetService<Ixdalin.ST.RPS.CrossCutting.l10n.ITranslation>();
    }

    public override bool OnSave( IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode )
    {
      bool returnValue;

      if( this.m_oEnv.NetworkedMode && oCurrentNode.GetNodeName() == "COUNTER_ADMIN_LIFE_TIME" )
      {
        // The cast assumes the "COUNTER_ADMIN" dependency is a CCounterAdminDependency. The
        // counters are added before base.OnSave runs.
        CCounterAdminDependency oCounterAdminDependency =
          (CCounterAdminDependency) this.DependencyManager.GetDependencyObject( "COUNTER_ADMIN" );
        CTreeNodeNetwork selectedPanel =
          (CTreeNodeNetwork) CExtendedHelperClass.SetSelectedTreeNode( oCurrentNode, "NETWORK", true );
        IConfigurationNode oCounterAdminNode = oCurrentNode.m_oParent.GetNode( "COUNTER_ADMIN" );
        //calling overloaded function with CounterclearingFlag paramenter set as true.
        oCounterAdminDependency.AddSystemCounters( oCounterAdminNode, true );
      }

      returnValue = base.OnSave( oCurrentNode, oCurrentTreeNode );
      return returnValue;
    }

    public override bool OnUpdateOfToolTip( IConfigurationNode oCurrentNode )
    {
      bool returnValue = false;
      returnValue = base.OnUpdateOfToolTip( oCurrentNode );
      if( returnValue )
      {
        string ToolTip = "";
        // Accounts below Version3Iteration1 use the legacy fixed-type summary; later ones group
        // children by node type.
        if( oCurrentNode.IsDevice( DeviceNodeName.Nodes ) )
        {
          if( AccountVersionExtension.IsLessThan( _domainContextProvider.GetDomainContext().AccountVersion, AccountVersion.Version3Iteration1 ) )
          {
            ToolTip = this.GenerateNodesToolTipLegacy( oCurrentNode );
          }
          else
          {
            var nodeTypeTranslations = new Dictionary<string, string>
            {
              {PanelNodeType.ServerOpc.ToString(), "94026"},
              {PanelNodeType.ServerMcp.ToString(), "94401"},
              {PanelNodeType.ServerFsi.ToString(), "94402"},
              {PanelNodeType.ServerBacnet.ToString(), "95123"}
            };
            
            // Groups keep the order in which each type first appears. For example, two ServerOpc
            // children and one child of raw type "X" give "<text for 94026>: 2\n<text for X>: 1".
            // DefaultIfEmpty keeps Aggregate from throwing when there are no network children.
            ToolTip = oCurrentNode.ChildrenOf(DeviceNodeName.Network)
              .GroupBy(a => a.GetPropertyRaw(DevicePropertyName.NodeType.ToString()))
              .Select(a =>
              {
                // Types missing from the map use their raw value as the translation key.
                if (!nodeTypeTranslations.TryGetValue(a.Key, out var translationKey))
                    translationKey = a.Key;
                return $"{_translation.GetString(translationKey)}: {a.Count()}";
              })
              .DefaultIfEmpty(string.Empty)
              .Aggregate((current, next) => current + "\n" + next);
          }
        }
        else if( oCurrentNode.GetNodeName() == "Areas_Admin" || oCurrentNode.GetNodeName() == "COUNTER_ADMIN_LIFE_TIME" ||
                 oCurrentNode.GetNodeName() == "CHANNELS" || oCurrentNode.GetNodeName() == "PROGRAMS" )
        {
          int count = this.GetChildNodeCount( oCurrentNode, false );
          if( count > 0 )
          {
            // The label comes from the first child's default display name, giving text such as
            // "Name(4)" with no space.
            ToolTip = ToolTip + oCurrentNode.m_oSubNodes[0].m_oDefaultNode.m_sDefaultDisplayName + "(" +
                      count.ToString() + ")";
          }
        }
        else if( oCurrentNode.GetNodeName() == "COUNTER_ADMIN" )
        {
          int counterNodeCount = 0;
          int remoteCounterNodeCount = 0;
          int devCounterNodeCount = 0;
          if( oCurrentNode.m_oSubNodes != null && oCurrentNode.m_oSubNodes.Count > 0 )
          {
            // Children of other kinds are ignored. For example, 2 COUNTER and 1 REMOTE_COUNTER
            // give "<87650> (2)\n<87704> (1)".
            foreach( IConfigurationNode node in oCurrentNode.m_oSubNodes )
            {
              if( node.GetNodeName() == "COUNTER" )
              {
                counterNodeCount += 1;
              }
              else if( node.GetNodeName() == "DEVCOUNTER" )
              {
                devCounterNodeCount += 1;
              }
              else if( node.GetNodeName() == "REMOTE_COUNTER" )
              {
                remoteCounterNodeCount += 1;
              }
            }

            if( counterNodeCount > 0 )
            {
              ToolTip = this.m_oEnv.GetResource( 87650 ) + " (" + counterNodeCount.ToString() + ")";
            }

            if( devCounterNodeCount > 0 )
            {
              ToolTip = ToolTip + "\n" + this.m_oEnv.GetResource( 87700 ) + " (" + devCounterNodeCount.ToString() +
                        ")";
            }

            if( remoteCounterNodeCount > 0 )
            {
              ToolTip = ToolTip + "\n" + this.m_oEnv.GetResource( 87704 ) + " (" +
                        remoteCounterNodeCount.ToString() + ")";
            }
          }
        }
        else if( oCurrentNode.GetNodeName() == "DAYS" )
        {
          int weekDayNodeCount = 0;
          int holidayNodeCount = 0;
          int specialDayNodeCount = 0;
          if( oCurrentNode.m_oSubNodes != null && oCurrentNode.m_oSubNodes.Count > 0 )
          {
            foreach( IConfigurationNode node in oCurrentNode.m_oSubNodes )
            {
              // Same scheme as the counter summary, but without a space before the parenthesis.
              if( node.GetNodeName() == "WEEKDAY" )
              {
                weekDayNodeCount += 1;
              }
              else if( node.GetNodeName() == "HOLIDAY" )
              {
                holidayNodeCount += 1;
              }
              else if( node.GetNodeName() == "SPECIALDAY" )
              {
                specialDayNodeCount += 1;
              }
            }

            if( weekDayNodeCount > 0 )
            {
              ToolTip = this.m_oEnv.GetResource( 89701 ) + "(" + weekDayNodeCount.ToString() + ")";
            }

            if( holidayNodeCount > 0 )
            {
              ToolTip = ToolTip + "\n" + this.m_oEnv.GetResource( 89702 ) + "(" + holidayNodeCount.ToString() +
                        ")";
            }

            if( specialDayNodeCount > 0 )
            {
              ToolTip = ToolTip + "\n" + this.m_oEnv.GetResource( 89703 ) + "(" + specialDayNodeCount.ToString() +
                        ")";
            }
          }
        }
        else if( oCurrentNode.GetNodeName() == "SCHEDULER" )
        {
          IConfigurationNode channelNode = oCurrentNode.GetNode( "CHANNELS" );
          IConfigurationNode programNode = oCurrentNode.GetNode( "PROGRAMS" );
          IConfigurationNode dayNode = oCurrentNode.GetNode( "DAYS" );
          if( channelNode != null )
          {
            // Each present child contributes a line with its display name and direct child count;
            // missing children add nothing.
            ToolTip = channelNode.m_sDisplayName + " (" + channelNode.m_iNoOfSubNodes.ToString() + ")\n";
          }

          if( programNode != null )
          {
            ToolTip = ToolTip + programNode.m_sDisplayName + " (" + programNode.m_iNoOfSubNodes.ToString() + ")\n";
          }

          if( dayNode != null )
          {
            ToolTip = ToolTip + dayNode.m_sDisplayName + " (" + dayNode.m_iNoOfSubNodes.ToString() + ")";
          }
        }

        oCurrentNode.m_sToolTip = ToolTip;
      }

      return returnValue;
    }

    /// <summary>
    /// Generates the nodes tool tip.
    /// </summary>
    /// <param name="nodesNode">The nodes node.</param>
    /// <returns>Tool tip</returns>
    internal string GenerateNodesToolTipLegacy( IConfigurationNode nodesNode )
    {
      // Counts network children by their saved node type; types not listed are ignored. The result
      // is empty unless at least one node of the second group exists, so transceivers or OPC
      // servers alone give an empty string.
      if( nodesNode.m_oSubNodes != null && nodesNode.m_oSubNodes.Count > 0 )
      {
        int nodesCount = 0;
        int transceiverCount = 0;
        int opcServerNodeCount = 0;
        foreach( IConfigurationNode Node in nodesNode.m_oSubNodes )
        {
          if( Node.IsDevice( DeviceNodeName.Network ) )
          {
            CTreeNodeNetwork selectedNode = Node as CTreeNodeNetwork;
            if( selectedNode != null )
            {
              switch( selectedNode.NodeType_SaveProperty )
              {
                case "FPA5000_RK":
                case "FPA5000_RK-C":
                case "FMR_8000":
                {
                  transceiverCount++;
                }
                  break;
                case "FPA1200_EN":
                case "FPA1200_EN-C":
                case "FPA1100_EN-C":
                case "FPA5000":
                case "FPA5000-C":
                case "FPA1100-4":
                case "AVENAR_8000IP":
                case "AVENAR_2000IP":
                {
                  nodesCount++;
                }
                  break;
                case "OPC_SERVER":
                {
                  opcServerNodeCount++;
                }
                  break;
              }
            }
          }
        }

        if( nodesCount > 0 )
        {
          string content;
          // The heading for the node count is chosen from the panel flags, with the 2.14 flag
          // checked only when the 2.5 flag is set.
          if( this.m_oEnv.IsCompactFirePanel_2_5_And_Above )
          {
            if( this.m_oEnv.IsElectricianPanel_2_14_And_Above )
            {
              content = this.m_oEnv.GetResource( 94850 ) + "(" + nodesCount.ToString() + ")";
            }
            else
            {
              content = this.m_oEnv.GetResource( 94278 ) + "(" + nodesCount.ToString() + ")";
            }
          }
          else
          {
            content = this.m_oEnv.GetResource( 80529 ) + "(" + nodesCount.ToString() + ")";
          }

          if( transceiverCount > 0 )
          {
            content += "\n" + this.m_oEnv.GetResource( 93887 ) + "(" + transceiverCount.ToString() + ")";
          }

          if( opcServerNodeCount > 0 )
          {
            content += "\n" + this.m_oEnv.GetResource( 94026 ) + "(" + opcServerNodeCount.ToString() + ")";
          }

          return content;
        }
      }

      return string.Empty;
    }
  }
}
