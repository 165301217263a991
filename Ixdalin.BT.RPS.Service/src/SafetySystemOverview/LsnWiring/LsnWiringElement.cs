/*
 * Holds the wiring data of one module and groups its devices by bus port. Each module child's
 * recursively gathered elements are stored under that child's Port.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring;

public class LsnWiringElement : BasePageElement
{
    /// <summary>
    /// Indicates the topology of the bus. The possible values are: Loop or Stub.
    /// </summary>
    public string Topology { get; set; }

    public string Mode { get; set; }
    public IEnumerable<ElementChild> ModuleChildren { get; set; }

    public IDictionary<int, IEnumerable<Device>> GetLsnBusElementsByBusPortNumber()
    {
        var busElementsOrderedByPortNumber = new Dictionary<int, IEnumerable<Device>>();

        foreach (var element in ModuleChildren)
        {
            var elementsList = element.GetElementsRecursively(element.Children);

            // Dictionary.Add throws ArgumentException if two children share a port.
            // LsnWiringComponent treats the first key as the starting port.
            busElementsOrderedByPortNumber.Add(element.Port, elementsList);
        }

        return busElementsOrderedByPortNumber;
    }
}
