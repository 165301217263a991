/*
 * Status-byte classifier for the CMS link that reports every byte as OK and none as continue or
 * error, so IsAllOK is true for any value and no received status is ever treated as a failure.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CCMSEnums : CEnums
    {
        #region Constructor
        public CCMSEnums()
            : base()
        {
        }
        #endregion

        #region Public Functions

        public override bool IsOK(byte iByteInQuestion)
        {
            // Accepts every byte value, 0 through 255.
            return true;
        }

        public override bool IsContinue(byte iByteInQuestion)
        {
            return false;
        }

        public override bool IsAllOK(byte iByteInQuestion)
        {
            if (IsOK(iByteInQuestion) || IsContinue(iByteInQuestion))
            {
                return true;
            }
            return false;
        }

        public override bool IsError(byte iByteInQuestion)
        {
            return false;
        }

        #endregion
    }
}
