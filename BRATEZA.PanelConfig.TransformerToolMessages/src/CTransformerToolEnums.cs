/*
 * Tells the communication layer how to read transformer status bytes: TR_OK and the finished
 * statuses count as OK, TR_IN_PROGRESS as continue, and no status as an error.
 */
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CTransformerToolEnums : CEnums
    {

        public CTransformerToolEnums()
        {
        }

        public override bool IsOK(byte iByteInQuestion)
        {
            // Finishing with errors still counts as OK, so at this level it is not told apart from
            // a clean finish; the reply processors set the error flags.
            if ((iByteInQuestion == (byte) StatusTypeEnums.TR_OK) ||
                (iByteInQuestion == (byte) StatusTypeEnums.TR_FINISHED) ||
                (iByteInQuestion == (byte) StatusTypeEnums.TR_FINISHED_WITH_WARNINGS) ||                
                (iByteInQuestion == (byte) StatusTypeEnums.TR_FINISHED_WITH_ERRORS)
                )
            { 
                return true;     
            }

            return false;
        }

        public override bool IsContinue(byte iByteInQuestion)
        {
            if ((iByteInQuestion == (byte) StatusTypeEnums.TR_IN_PROGRESS))                    
            {
                return true;
            }
            return false;
        }

        public override bool IsAllOK(byte iByteInQuestion)
        {
            // For example, TR_ERROR (8) is neither OK nor continue, so this returns false.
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

    }
}
