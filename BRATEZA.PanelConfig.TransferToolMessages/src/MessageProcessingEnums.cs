/*
 * Byte-backed codes for autodetection errors, reported per connector and per element, and for how
 * message processing finished.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public enum AutodetectionModuleErrors : byte
	{
		NO_ERROR_AT_OR_AFTER_THE_CONNECTOR = 0,

		SHORT_CIRCUIT_AFTER_SWITCHING_ON_THIS_CONNECTOR = 1,

		// 002 remains reserved for the future

		INVALID_ROTARY_OR_BINARY_ADDRESS_IN_TTAP_MODE = 3,

		TOO_MANY_ELEMENTS_CONNECTED_TO_CLASSIC_OR_NEOCLASSIC_BUS = 4,

		ERROR_AT_OR_AFTER_THIS_CONNECTOR = 5

	}

	public enum AutodetectionEltErrors : byte
	{
		NO_ERROR_AT_OR_AFTER_THE_ELEMENT = 0,

		SHORT_CIRCUIT_AFTER_SWITCHING_FETS_TO_THE_NEXT_ELEMENT = 1,

		/// <summary>
		/// Element errors use value 2, whereas connector errors leave 2 reserved.
		/// </summary>
		ROTARY_OR_BINARY_ADDRESS_ASSIGNED_DOUBLY = 2,
	}

	public enum MessageProcessorCompletionStatus : byte
	{
		SUCCESSFULLY_COMPLETED = 0,
		SUCCESSFULLY_COMPLETED_WITH_WARNING,
		/// <summary>
		/// Numbered implicitly, so this value is 2.
		/// </summary>
		UNSUCESSFULL_WITH_ERRORS
	}
}
