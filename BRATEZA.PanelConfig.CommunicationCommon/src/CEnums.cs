namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// This class will be used to define any message-level enumerators that
	/// are formulaic, e.g. statuses in the response messages.  You must
	/// override enumerators to map a port's enumerator values.
	/// </summary>
	public class CEnums
	{
		/// <summary>
		/// always override. Just return false
		/// </summary>
		/// <param name="iByteInQuestion">exception from enumerator for checking the enum status</param>
		/// <returns>false</returns>
		public virtual bool IsAllOK(byte iByteInQuestion) {return false;}

		/// <summary>
		/// always override. Just return false
		/// </summary>
		/// <param name="iByteInQuestion">exception from enumerator for checking the enum status</param>
		/// <returns>false</returns>
		public virtual bool IsOK(byte iByteInQuestion) {return false;}

		/// <summary>
		/// always override. Just return false
		/// </summary>
		/// <param name="iByteInQuestion">exception from enumerator for checking the enum status</param>
		/// <returns>false</returns>
		public virtual bool IsError(byte iByteInQuestion) {return false;}

		/// <summary>
		/// always override. Just return false
		/// </summary>
		/// <param name="iByteInQuestion">exception from enumerator for checking the enum status</param>
		/// <returns>false</returns>
		public virtual bool IsContinue(byte iByteInQuestion) {return false;}
	};

}
