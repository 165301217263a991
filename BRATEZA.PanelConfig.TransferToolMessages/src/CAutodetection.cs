using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// An autodetection run as its progress window (CAutodetectionProgressDlg) sees it: the user continues it after a
    /// slot conflict or cancels it. 020's CAutoDetection, the run the tree controller starts, is one.
    /// </summary>
    public abstract class CAutodetection : CGeneralForm
    {
        protected CAutodetection(IEnvironment oEnv)
            : base(oEnv)
        {
        }

        public abstract void CompleteAutodetection();

        public abstract void CancelAutodetection();
    }
}
