namespace BRATEZA.PanelConfig.TransferToolMessages.ImageConstants
{
	/// <summary>
	/// Request types of the image information message: which image of the panel is asked for.
	/// </summary>
	public class CImageTypes
	{
		public const byte Firmware = 0;
		public const byte Configuration = 1;
	}
}

namespace BRATEZA.PanelConfig.TransferToolMessages.ImageConstants.StatusResults
{
	/// <summary>
	/// Words the panel puts in the status value of an image; a value may hold several.
	/// </summary>
	public class CStatusResults
	{
		public const string ImageActive = "active";
		public const string RebootActive = "reboot";
		public const string Invalid = "invalid";
	}
}

namespace BRATEZA.PanelConfig.TransferToolMessages.ImageConstants.Configuration.ImageParameters
{
	/// <summary>
	/// Keys of the key/value pairs of the image information reply.
	/// </summary>
	public class CImageParameters
	{
		public const string stat = "stat";
		public const string Status = "Status";
		public const string expC = "expC";
		public const string impC = "impC";
		public const string locC = "locC";
		public const string topC = "topC";
		public const string nloC = "nloC";
		public const string hw_type = "hw_type";
	}
}
