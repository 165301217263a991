/*
 * Defines a string-valued NAC group type with four named values. NacGroupLogic creates further
 * values from device names.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain;

public class NacGroupType : ValueOf<string, NacGroupType>
{
    public static NacGroupType NotDefined = From(nameof(NotDefined));
    public static NacGroupType Mss40x = From("MSS40X");
    public static NacGroupType Relay = From("RELAY");
    public static NacGroupType Fnmx = From("FNMX");
}
