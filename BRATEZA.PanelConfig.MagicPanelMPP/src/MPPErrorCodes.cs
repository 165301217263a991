using System;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    /// <summary>
    /// Enum adapted to error tpe which occurs during MCC - MPP
    /// </summary>
    public enum MPPErrorCodes
    {
       SINumNotFound = 1,						// Sensoring number not found
       SINumAboveLimit,							// Sensoring number above limit
       NoNodename,								// No Nodename
       /// <summary>
       /// The values are explicit, so they are fixed codes and must not be renumbered. The two
       /// sentinels sit at int.MaxValue and one below it.
       /// </summary>
       AddressNotUnique	= 4,					// Address not unique
       NoError_ButNotToBeRecorded = 2147483646,	// NO error, but the error report option is not checked by user
       NoError = 2147483647,					// NO error
    }
}
