using System;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public enum MessageTypes : byte
	{
		RPSStart					= 0x30,
		RPSStop,
		RPSStatusMessages,
		/// <summary>
		/// The values 0x33 to 0x35 are skipped. RPSDisonnect and RPSReboot follow as 0x37 and 0x38.
		/// </summary>
		RPSConnectionEstablished	= 0x36,
		RPSDisonnect,
		RPSReboot,
	}
	
	#region Status Type Definitions

	public enum StatusTypeEnums:byte
	{
		/// <summary>
		/// CR_OK and CR_DISCONNECTED share the value 0x00, so a status of 0 cannot tell them apart.
		/// </summary>
		CR_OK	=	0x00,	/* task down have been successfully completed */
		CR_CONNECTED	=	0x01,	
		CR_DISCONNECTED	=	0x00,	
		NOT_A_REPLY	=	0xff,	/* Reply if it is not a reply */
		NOT_AN_ERROR	=	0xfe,	/* Reply if it is not an error */
	}

  #endregion


	public enum CMSStatusLog: ushort
	{
		CR_LOGTEXT  			= 0,
		CR_CONFIG_DOWNLOADED	= 1, // MPC,MGM
		CR_CONFIG_UPLOADED		= 2, // MPC,MGM
		CR_CONFIG_SWITCHED		= 3,  // MPC,MGM
		CR_SOFTWARE_DOWNLOADED	= 4,  // IQ 
		CR_SOFTWARE_SWITCHED	= 5   // IQ 
	};
}
