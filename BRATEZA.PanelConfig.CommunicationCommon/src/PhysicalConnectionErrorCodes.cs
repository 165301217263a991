using System;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
    /// <summary>
    /// Failures are negative from Int32.MinValue and stages count up from 0. InitMessageTimedOut
    /// equals SocketError, and MagicNumberWrong is MinValue + 3.
    /// </summary>
    public enum PhysicalConnectionErrorCodes
    {
        NotInAWorkingStatus = Int32.MinValue ,
        SocketError = NotInAWorkingStatus + 1 ,
        InitMessageTimedOut = SocketError ,
        InitMessageWrong = InitMessageTimedOut + 1 ,
        MagicNumberWrong = InitMessageTimedOut
 + 2 ,
        SocketConnected = 0 ,
        SocketMagicNumberInitDone = SocketConnected + 1,
        SocketMessageInitDone = SocketMagicNumberInitDone + 1,
        SocketPhysicalConnEstablished = SocketMessageInitDone + 1,  
        /// <summary>
        /// The progress bar runs from 0 to 4, and SocketLoggedIn also equals 4, so logging in fills
        /// it.
        /// </summary>
        MaximumForConnectionProgressBar = SocketPhysicalConnEstablished + 1  ,
        SocketLoggedIn = MaximumForConnectionProgressBar ,
        /// <summary>
        /// Names the tool links use for the same stages: the socket is up, the init message was
        /// answered, the init reply was refused.
        /// </summary>
        PHYSICALCONNECTIONDONE = SocketPhysicalConnEstablished ,
        CONNECTIONOK = SocketMessageInitDone ,
        CONNECTION_NOT_ESTABLISHED = InitMessageWrong
    }
}
