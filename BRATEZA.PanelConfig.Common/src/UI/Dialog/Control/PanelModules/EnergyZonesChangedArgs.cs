/*
 * Immutable event data for a changed energy zone: its slot range, index, standby current and
 * maximum current, set once in the constructor and readable only inside this assembly.
 */
using Ixdalin.ST.RPS.CrossCutting.Units;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    public sealed class EnergyZonesChangedArgs
    {
        internal int StartSlot { get; }

        internal int EndSlot { get; }

        internal int Index { get; }

        internal ElectricCurrent StandByCurrent { get; }

        internal ElectricCurrent MaxCurrent { get; }

        public EnergyZonesChangedArgs(int startSlot, int endSlot, int index, ElectricCurrent standByCurrent, ElectricCurrent maxCurrent)
        {
            StartSlot = startSlot;
            EndSlot = endSlot;
            Index = index;
            StandByCurrent = standByCurrent;
            MaxCurrent = maxCurrent;
        }
    }
}
