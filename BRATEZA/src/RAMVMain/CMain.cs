using System;
using System.Windows.Forms;
using BRATEZA.ConfigurationSettings;
using BRATEZA.DataBaseManager;
using BRATEZA.ExceptionHandler;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace BRATEZA
{
    /// <summary>
    /// Start of the classic interface, called by the launcher when the improved interface is
    /// off: splash, language, database, the built-in ADMIN operator, then the main window until
    /// it closes.
    /// </summary>
    public static class CMain
    {
        /// <summary>The operator the classic interface works as (there is no login dialog).</summary>
        public const string BuiltInOperator = "ADMIN";

        public static void Load(ILogger logger, string[] args)
        {
            CSplash oSplash = new CSplash();
            oSplash.Display();

            // Language: [Installation] LangId of the ini file.
            oSplash.UpdateOperation("R5M_SPLASH_2");
            CResourceManger.LanguageSupport();

            // Database: the first call opens it and loads the panel types.
            oSplash.UpdateOperation("R5M_SPLASH_3");
            try
            {
                CDatabaseManager.GetInstance();
            }
            catch (DataBaseConnectionFailed oException)
            {
                logger.Error(oException, "The database could not be opened");
                oSplash.Dismiss();
                CErrorLog.GetInstance().ShowMessage(oException);
                return;
            }

            oSplash.UpdateOperation("R5M_SPLASH_4");
            CCruxDialog oMainWindow = new CCruxDialog();
            oMainWindow.DefineLoggedOperator(BuiltInOperator);
            CActivityTypeSettings oActivity = CActivityTypeSettings.GetInstance();
            oActivity.LoggedUser = BuiltInOperator;
            oActivity.WriteToActivity(eActivityTypesID.App_Start, BuiltInOperator, "Application started");
            oActivity.WriteToActivity(eActivityTypesID.Login, BuiltInOperator, "Operator logged in ( Name = " + BuiltInOperator + " )");
            logger.Info("Classic interface started as " + BuiltInOperator);
            oSplash.Dismiss();

            // As the improved interface does with its dispatcher's unhandled exceptions: an exception out of an
            // event handler is logged and shown, and the program goes on (Mono's default ends the message loops,
            // which closed the editor and the hidden main window while the process ran on).
            Application.ThreadException += (oSender, oArgs) =>
            {
                logger.Error(oArgs.Exception, "Unhandled exception");
                CErrorLog.GetInstance().ShowMessage(oArgs.Exception);
            };
            Application.Run(oMainWindow);

            oActivity.WriteToActivity(eActivityTypesID.Logout, BuiltInOperator, "Operator logged out ( Name = " + BuiltInOperator + " )");
            oActivity.WriteToActivity(eActivityTypesID.App_End, BuiltInOperator, "Application ended");
            CDatabaseManager.GetInstance().CloseConnection();
            logger.Info("Classic interface closed");
        }
    }
}
