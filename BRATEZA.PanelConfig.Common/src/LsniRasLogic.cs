/*
 * Picks sensor nodes out of a configuration tree. EnumerateSensors walks a node's descendants,
 * optionally with the node itself, and keeps those that pass the sensor tests. GetAllSensors
 * appends that result to a caller's list, and HasSensors stops at the first match. The RAS checks
 * on a configuration node defer to its m_oDefaultNode, and give false on null or when the device
 * test throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	public static class LsniRasLogic
	{
		public static IReadOnlyList<IConfigurationNode> EnumerateSensors(IConfigurationNode currentNode, bool includeCurrent,
			bool isForCountingPurposes = false)
		{
			if (currentNode == null)
			{
				return Array.Empty<IConfigurationNode>();
			}

			var allSensors = currentNode.Descendants().ToList();

			if (includeCurrent)
			{
				// Inserting at index 0 puts the current node ahead of its descendants, which keep
				// their order.
				allSensors.Insert(0, currentNode);
			}

			List<IConfigurationNode> filteredSensors = new List<IConfigurationNode>(allSensors.Count);

			foreach (var node in allSensors)
			{
				// Because && binds tighter than ||, counting mode keeps any IsLsniRas node even if
				// it is also a RAS sensor. Plain sensor-type nodes must pass IsLsnSensorDevice.
				// Otherwise RAS sensors are excluded before the type test.
				if (isForCountingPurposes
					? node.IsType(DeviceType.Sensors) && !IsRasSensor(node) && node.IsLsnSensorDevice() || IsLsniRas(node)
					: !IsRasSensor(node) && (node.IsType(DeviceType.Sensors) || IsLsniRas(node)))
				{
					filteredSensors.Add(node);
				}
			}

			return filteredSensors;
		}

		public static void GetAllSensors(IConfigurationNode currentNode, IList<IConfigurationNode> sensorsListToPopulate,
			bool includeCurrent, bool isForCountingPurposes = false)
		{
			foreach (var node in EnumerateSensors(currentNode, includeCurrent, isForCountingPurposes))
			{
				sensorsListToPopulate.Add(node);
			}
		}

		public static bool HasSensors(IConfigurationNode node)
		{
			if (node == null)
			{
				return false;
			}

			// Only descendants passing ChildTypeFilter.SubNode are tested. The node itself is
			// never tested.
			foreach (var childNode in node.Descendants(ChildTypeFilter.SubNode))
			{
				if (!IsRasSensor(childNode))
				{
					if (childNode.IsType(DeviceType.Sensors) || IsLsniRas(childNode))
					{
						return true;
					}
				}
			}

			return false;
		}

		public static bool IsLsnSensor(IDefaultConfigurationNode node)
		{
			if (node != null && (node.IsType(DeviceType.Sensors) || IsLsniRas(node)))
			{
				if (!IsRasSensor(node))
				{
					return node.IsLsnSensorDevice();
				}
			}

			return false;
		}

		public static bool IsRasSensor(IConfigurationNode node)
		{
			return node != null && IsRasSensor(node.m_oDefaultNode);
		}

		public static bool IsRasSensor(IDefaultConfigurationNode node)
		{
			if (node == null)
			{
				return false;
			}

			try
			{
				// Any exception from the device test is swallowed, so the method reports false
				// instead of throwing.
				return node.IsAnyDevice(DeviceNodeName.RasSensor1, DeviceNodeName.RasSensorTms);
			}
			catch (Exception)
			{
			}

			return false;
		}

		public static bool IsLsniRas(IConfigurationNode node)
		{
			return node != null && IsLsniRas(node.m_oDefaultNode);
		}

		public static bool IsLsniRas(IDefaultConfigurationNode node)
		{
			if (node == null)
			{
				return false;
			}

			try
			{
				return node.IsType(DeviceType.LsniRasType);
			}
			catch (Exception)
			{
			}

			return false;
		}
	}
}
