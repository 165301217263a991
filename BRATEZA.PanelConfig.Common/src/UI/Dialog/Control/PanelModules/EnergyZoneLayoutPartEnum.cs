/*
 * Positions within an energy zone layout: none, start zone, middle zone, end zone, or complete
 * zone.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


using Ixdalin.BT.RPS.Domain;


public enum EnergyZoneLayoutPartEnum
{
    None = 0,
    StartZone = 1,
    MiddleZone = 2,
    EndZone = 3,
    CompleteZone = 4
}
