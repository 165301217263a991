/*
 * Export form of an element wired to a module or device port, with its type text, properties and
 * the devices hanging below it. It also flattens a device tree into one list.
 */
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Domain.Export
{
    public class ElementChild
    {
        public string RawType { get; set; }

        public string Label { get; set; }

        public int Port { get; set; }

        public ElementProperty[] Properties { get; set; }

        public Device[] Children { get; set; }

        /// <summary>
        /// The given devices and, after each, its descendants, depth first.
        /// </summary>
        public IEnumerable<Device> GetElementsRecursively(IEnumerable<Device> devices)
        {
            // Builds the whole list before returning, so callers get a finished snapshot rather
            // than a lazy sequence.
            var elements = new List<Device>();
            // A null list, or a device whose Children is null, adds nothing and ends that branch.
            foreach (var device in devices ?? new Device[0])
            {
                elements.Add(device);
                // Depth first, parent before children: A with children B (child C) and D gives A,
                // B, C, D.
                elements.AddRange(GetElementsRecursively(device.Children));
            }

            return elements;
        }
    }
}
