/*
 * Classifies configuration tree nodes as sensors, RAS sensors or LSNi RAS nodes, and gathers or
 * detects sensors below a node. GetAllSensors walks the tree recursively through m_iNoOfSubNodes
 * and GetNode, while HasSensors iterates Descendants including hidden sub-nodes and stops at the
 * first match. The IConfigurationNode checks forward to the IDefaultConfigurationNode overloads
 * through m_oDefaultNode. No state is kept between calls; results go only into the caller's list.
 */
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System.Diagnostics.CodeAnalysis;
using Localization;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLSNiRASElements
    {

        /// <summary>
        /// Accesses all the sensors present in the tree
        /// </summary>
        /// <param name="allSensorsList">list where all the sensor nodes will present</param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public void GetAllSensors(IConfigurationNode currentNode, List<IConfigurationNode> allSensorsList, bool includeCurrent)
        {
            // Defaults to the non-counting rule, so LSN device type is not checked.
            GetAllSensors(currentNode, allSensorsList, includeCurrent, false);
        }

        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public void GetAllSensors(IConfigurationNode currentNode, List<IConfigurationNode> allSensorsList, bool includeCurrent, bool isForCountingPurposes)
        {
            // A null node or list ends this branch of the walk silently, adding nothing.
            if (currentNode == null || allSensorsList == null)
            {
                return;
            }

            if (includeCurrent)
            {
                // Counting mode accepts a Sensors node only if it is not RAS and DeviceLsnLogic
                // says it is an LSN sensor device; an LSNi RAS node is accepted on its own, even
                // if it also matches a RAS name.
                if (isForCountingPurposes)
                {
                    if ((currentNode.IsType(DeviceNodeName.Sensors.ToString()) && !IsRASSensor(currentNode) && DeviceLsnLogic.IsLsnSensorDevice(currentNode)) || IsLSNiRAS(currentNode))
                    {
                        allSensorsList.Add(currentNode);
                    }
                }
                else
                {
                    // Non-counting mode rejects RAS sensors first in every case, then accepts
                    // either a Sensors node or an LSNi RAS node.
                    if ((!IsRASSensor(currentNode) && (currentNode.IsType(DeviceNodeName.Sensors.ToString()) || IsLSNiRAS(currentNode))))
                    {
                        allSensorsList.Add(currentNode);
                    }
                }
            }

            // Children are always passed includeCurrent true, so the flag only decides whether the
            // starting node itself is tested. Example: a root with two sensor children and
            // includeCurrent false yields a list of two.
            for (int i = 0; i < currentNode.m_iNoOfSubNodes; i++)
            {
                GetAllSensors(currentNode.GetNode(i), allSensorsList, true, isForCountingPurposes);
            }
        }

        public bool HasSensors(IConfigurationNode currentNode)
        {
            if (currentNode == null)
            {
                return false;
            }

            foreach (IConfigurationNode descendant in currentNode.Descendants(ChildTypeFilter.SubNode | ChildTypeFilter.Hidden))
            {
                // Uses the non-counting rule: no LSN device check is made here.
                if (!IsRASSensor(descendant))
                {
                    if (descendant.IsType(DeviceNodeName.Sensors.ToString()) || IsLSNiRAS(descendant))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsLSNSensor(IDefaultConfigurationNode oNode)
        {
            if (oNode != null)
            {
                // Matches the literal type name rather than the DeviceNodeName enum used
                // elsewhere.
                if (oNode.IsType("SENSORS") || IsLSNiRAS(oNode))
                {
                    if (!IsRASSensor(oNode))
                    {
                        return DeviceLsnLogic.IsLsnSensorDevice(oNode);
                    }
                }
            }
            return false;
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "o")]
        public bool IsRASSensor(IConfigurationNode oNode)
        {
            bool isRASSensor = false;
            if ((oNode != null))
            {
                isRASSensor = IsRASSensor(oNode.m_oDefaultNode);
            }
            return isRASSensor;
        }

        public bool IsRASSensor(IDefaultConfigurationNode oNode)
        {
            bool isRASSensor = false;
            try
            {
                if ((oNode != null))
                {
                    // The non-short-circuit operator evaluates both exact name comparisons; any
                    // other default node name gives false.
                    isRASSensor = (oNode.m_sNodeName == "RAS_SENSOR1") | (oNode.m_sNodeName == "RAS_SENSOR_TMS");
                }
            }
            catch (System.Exception)
            {
                // Any exception during the name check is treated as not a RAS sensor.
                isRASSensor = false;
            }
           return isRASSensor;
       }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="o")]
        public bool IsLSNiRAS(IConfigurationNode oNode)
        {
            bool bIsLSNIRAS = false;
            if (oNode != null)
            {
                bIsLSNIRAS = IsLSNiRAS(oNode.m_oDefaultNode);
            }
            return bIsLSNIRAS;
        }
 
    
    public bool IsLSNiRAS(IDefaultConfigurationNode oNode)
    {
        bool isLSNIRAS = false;
        try
        {
            if ((oNode != null))
            {
                isLSNIRAS = oNode.IsType("LSNi_RAS_TYPE");
            }
        }
        catch (System.Exception)
        {
            // A failing type check is likewise reported as false instead of propagating.
            isLSNIRAS = false;
        }
        return isLSNIRAS;
    }

    }
}
