/*
 * Carries four int-keyed sets of DeviceLsnLoop items, for create, delete, unchanged and update,
 * plus a configuration node and a loop address.
 */
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.Common.ImportExport
{
  public class OperationsToPerform
  {
    /// <summary>
    /// Dictionaries start empty, not null, so callers can add at once.
    /// </summary>
    public OperationsToPerform()
    {
      this.ItemsToCreate = new Dictionary<int, DeviceLsnLoop>();
      this.ItemsToDelete = new Dictionary<int, DeviceLsnLoop>();
      this.ItemsUnchanged = new Dictionary<int, DeviceLsnLoop>();
      this.ItemsToUpdate = new Dictionary<int, DeviceLsnLoop>();
    }

    public Dictionary<int, DeviceLsnLoop> ItemsToCreate { get; set; }
    public Dictionary<int, DeviceLsnLoop> ItemsToDelete { get; set; }
    public Dictionary<int, DeviceLsnLoop> ItemsUnchanged { get; set; }
    public Dictionary<int, DeviceLsnLoop> ItemsToUpdate { get; set; }

    /// <summary>
    /// Null until assigned; the constructor sets only the dictionaries.
    /// </summary>
    public IConfigurationNode OriginalBus { get; set; }

    public DeviceAddress LoopAddress { get; set; }
  }
}
