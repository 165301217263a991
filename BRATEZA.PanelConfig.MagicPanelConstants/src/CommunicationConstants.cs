namespace BRATEZA.PanelConfig.MagicPanelConstants
{
	/// <summary>
	/// Contains all int and string values, which are needed for the creation of default values for a communication channel
	/// </summary>
	public static class CommunicationConstants
	{
		//Default Arrays for the combobox construction of serial connection, speed, frame, dtr, etc...
		public static string[] SPEEDOPTIONS					= new string[] {"9600", "19200", "57600", "115200"};
		/// <summary>
		/// Default value of speed = 115200
		/// </summary>
		public static int      SPEEDSELECT					= 3;
		
		/// <summary>
		/// Default Arrays for the combobox construction of serial connection, speed, frame, dtr, etc...
		/// </summary>
		public static string[] SPEEDOPTIONS_REMOTECONNECTION= new string[]{"9600","19200"};
		/// <summary>
		/// Default value of speed for remote connection = 19200
		/// </summary>
		public static int      SPEEDSELECT_REMOTECONNECTION = 1;

		/// <summary>
		/// Default value of speed for Remote Connection
		/// </summary>
		public static int      DEFAULT_SETTING_FOR_SPEED_REMOTE_CONNECTION = 19200;

		/// <summary>
		/// Indexes run from 0; "8N1" is at index 18, the value FRAMESELECT uses. Reordering the
		/// array changes which frame every default index selects.
		/// </summary>
		public static string[] FRAMEOPTIONS					= new string[]{"5N1", "5E1", "5O1", "5N2", "5E2", "5O2", "6N1", "6E1", "6O1", "6N2", "6E2", "6O2", "7N1", "7E1", "7O1", "7N2", "7E2", "7O2", "8N1", "8E1", "8O1", "8N2", "8E2", "8O2"};
		/// <summary>
		/// Default value of framecode = 8N1 -> no parity and 1 stop bit = 18
		/// </summary>
		public static int      FRAMESELECT					= 18;
		
		/// <summary>
		/// FLOWSELECT 2 picks "RTSCTS" and FLOWSELECT_SinglePanel 0 picks "None"; the indexes have
		/// to stay in step with this array.
		/// </summary>
		public static string[] FLOWOPTIONS					= new string[]{"None","XONXOFF","RTSCTS","RTSToggle"};
		/// <summary>
		/// Default value of hardware -> RTSCTS = 2
		/// </summary>
		public static int      FLOWSELECT					= 2;

		/// <summary>
		/// Default value of hardware -> None = 0 -> For the Single Panel
		/// </summary>
		public static int      FLOWSELECT_SinglePanel		= 0;


			
		/// <summary>
		/// Index 0 means ON, so DTRSELECT and RTSSELECT default to ON.
		/// </summary>
		public static string[] ONOFFOPTIONS					= new string[]{"ON","OFF"};
		/// <summary>
		/// Default value of DTR = ON = 0
		/// </summary>
		public static int      DTRSELECT					= 0;
		/// <summary>
		/// Default value of RTS = ON = 0
		/// </summary>
		public static int      RTSSELECT					= 0;

		/// <summary>
		/// Default value of speed
		/// </summary>
		public static int      DEFAULT_SETTING_FOR_SPEED_DIRECT_CONNECTION = 115200;

   	    /// <summary>
		///A salt key is a string added to a cryptographic key to strengthen 
		///the encryption process. This salt key will be used during the remote connection scenario. The PC talkback key
		///will be encrypted using this key.
		/// </summary>		

		public static byte[] SALT_KEY_BYTES			    = new byte [] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
	}

}
