/*
 * Outcome of an import call: a Success flag and a Message that starts empty rather than null, with
 * static helpers building each variant.
 */
namespace Ixdalin.BT.RPS.UI.Common.WindowsForms
{
    public class InvokeImportResponse
    {
        public string Message { get; set; } = string.Empty;

        public bool Success { get; set; }

        /// <summary>
        /// Each read returns a new instance with Success false and an empty message.
        /// </summary>
        public static InvokeImportResponse Failed => new InvokeImportResponse();

        public static InvokeImportResponse CreateSuccess(string message)
        {
            return new InvokeImportResponse
            {
                Message = message,
                Success = true
            };
        }

        /// <summary>
        /// Differs from Failed only in carrying a message; Success stays false.
        /// </summary>
        public static InvokeImportResponse CreateFailed(string message)
        {
            return new InvokeImportResponse
            {
                Message = message
            };
        }
    }
}
