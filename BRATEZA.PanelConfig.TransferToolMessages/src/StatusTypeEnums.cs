#pragma warning disable 1591
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	///
	/// Operation status 
	/// 
	public enum StatusTypeEnums : byte
	{
		/// <summary>
		/// Members without explicit values number consecutively from 0, so inserting or reordering
		/// any entry shifts every later code.
		/// </summary>
		CMR_OK = 0,
		CMR_PROTVER_NOT_SUPPORTED,
		CMR_TEMPPATH_INVALID,
		CMR_LOST_MESSAGE,
		CMR_ERROR,
		CMR_IN_PROGRESS,
		CMR_LUCA_ERROR,
		CMR_OK_STAY_CONNECTED,
		CMR_OPERATOR_UNKNOWN, /* no such entry in operator table */
		CMR_AUTH_FAILED, /* password wrong, OP1/OP2/EN50131OP */
		CMR_PANEL_UNKNOWN, /* panel not in alien list */
		CMR_HANDLE_INVALID, /* A non-successfully initialized CM_Handle was used for an API call */
		CMR_MODULE_NUMBER_INVALID, /* the number of a module supplied here does not exist or */
		/* does not belong to the panel with the CM_handle supplied */
		CMR_FILE_ERROR,
		CMR_ALREADY_CONNECTED,
		CMR_NOT_CONNECTED,
		CMR_ALREADY_INIT,
		CMR_NOT_INT,
		CMR_FORMAT_ERROR,
		CMR_ALREADY_LOGIN,
		CMR_SERVICE_ERROR,
		CMR_CFG_MANAGER_VERSION,
		CMR_CRC_ERROR,
		CMR_WRONG_FILE_VERSION,
		CMR_OUT_OF_RAM,
		CMR_OUT_OF_FLASH,
		CMR_BLOCKSIZE_ERROR,
		CMR_PROTOCOL_ERROR,
		CMR_CALLBACK_NOT_ALLOWED,
		CMR_ALREADY_RUNNING,
		CMR_TIMEOUT,
		CMR_PHYSICAL_ADDRESS_INVALID,
		CMR_CALLBACK_IN_PROGRESS, /* callback function already in progress */
		CMR_CALLBACK_NOT_IN_PROGRESS, /* CM_ioControl() invoked without callback function in progress */
		CMR_NO_PERMISSION, /* disabled module, no full-access, op1 w/o sec. login */
		CMR_NO_HANDLER, /* we can't handle this request for whatever reason */
		CMR_LSN_ERROR, /* LSN file malformed (contains no installer password) */
		CMR_FIRMWARE_VERSION_INVALID, /* the firmware version is wrong for target panel */
		CMR_FIRMWARE_MAGIC_INVALID, /* firmware file corrupt or of wrong type */
		CMR_FIRMWARE_CRC_ERROR, /* firmware file is corrupt */
		CMR_OUT_OF_HANDLES, /* maximum number of concurrent CM_Handles/connections */
		/* have been used (0x8025) */
		CMR_NO_NETWORK, /* required network connection to the panel,
						the device or the server is not available */
		CMR_CALLBACK_INVALID, /* CM_ioControll() callback pointer is invalid for calling*/
		CMR_PANEL_NOT_REACHABLE, /* the panel address/number of devices entered in */
		/* the code wheel are not valid or */
		/* the panel is not online */
		CMR_USB_DEVICE_NOT_READY, /* USB device (e.g.panel) is plugged in but not ready
									(is being initialized etc.)*/
		CMR_ONLY_ONE_RPS_ALLOWED, /* the connection via USB cannot be established because */
		/* there is already a RPS instance running */
		CMR_IMAGE_TYPE_UNSUPPORTED, /* firmware upload not possible because of wrong image type */
		CMR_IMAGE_INDEX_INVALID, /* firmware upload not possible because of wrong image index */
		CMR_NO_IMAGE_WRITE_ACCESS,
		CMR_REBOOT_REJECTED,
		CMR_CM_ACTIVATED_PERMANETLY, /* shall be used to indicate on partition connection*/
		CMR_CM_ALREADY_DEACTIVATED, /* shall be used to indicate if Partition is not connected*/
		CMR_CM_IN_INTERVAL, /* CM interval have been set to wrong value */
		CMR_SN_READING_ONGOING, /* SN is reading from KP*/
		CMR_NO_SN_READING_ONGOING, /* SN is not reading from KP*/

		/// <summary>
		/// The cloud-related group restarts at 0x40, so its codes stay fixed however many entries
		/// precede it.
		/// </summary>
		CMR_CLOUD_ERROR = 0x40,
		CMR_INVALID_CLOUD_CREDENTIAL, /* Invalid Installer Credential to Cloud*/
		CMR_SYSTEM_DOES_NOT_EXIST, /* System is not exist */
		CMR_INVALID_SYSTEM_LICENSE, /* System license is invalid */
		CMR_SYSTEM_ALREADY_CONNECTED, /* System docuapod is already connected */
		CMR_SYSTEM_ERROR, /* Internal error from System Docuapod */
		CMR_SYSTEM_OFFLINE, /* System Docuapod was offline*/
		CMR_SYSTEM_IP_NOT_ACKNOWLEDGED, /* System Docuapod is not acknowledged connection from RPS */
		CMR_TOO_MANY_REQUESTS,             /* Too many actions to the Cloud */
		/// <summary>
		/// This entry takes 0x49 by counting on from 0x40.
		/// </summary>
		CMR_CM_NOT_CONFIGURED,              // Communication Module not configured error 

		/// <summary>
		/// Sentinels sit at the top of the byte range, clear of both counted groups.
		/// </summary>
		NOT_A_REPLY = 0xff,
		/// <summary>
		/// Declared after NOT_A_REPLY yet lower in value; order here carries no meaning because
		/// both values are explicit.
		/// </summary>
		NOT_AN_ERROR = 0xfe



	}
#pragma warning restore 1591
}
