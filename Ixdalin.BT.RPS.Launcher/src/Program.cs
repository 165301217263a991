/*
 * Starts the program by building the container first. A named mutex then stops a second copy from
 * running, and invalid feature flags are reported in the log and a warning dialog. The improved
 * user interface flag chooses between the classic entry point and the container-resolved
 * IApplication.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.BT.RPS.UI.Application;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using BRATEZA.PanelConfig.Common.UI;

namespace Ixdalin.BT.RPS.Launcher;

public class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        IContainer container = new BootstrapBridge().BootContainer();
        IFeatureFlagStateValidator featureFlagStateValidator = container.Resolve<IFeatureFlagStateValidator>();
        Ixdalin.ST.RPS.CrossCutting.Log.ILogger logger = container.Resolve<Ixdalin.ST.RPS.CrossCutting.Log.ILogger>();

        // The name makes the mutex system-wide; if another process already holds it, initial
        // ownership is not granted and the wait below decides.
        using (Mutex? appMutex = new Mutex(initiallyOwned: true, "FSP5000RPS"))
        {
            System.Windows.Forms.Application.EnableVisualStyles();

            // Waits at most 100 ms; false means another instance owns the mutex, so this one shows
            // a bilingual notice and exits.
            if (!appMutex.WaitOne(millisecondsTimeout: 100, exitContext: true))
            {
                logger.Warn("Another instance of the application is already running");
                Notification.ShowDialog(Environment.NewLine + "Only one instance of FSP 5000 RPS can run at a time. The current instance will now close" + Environment.NewLine + Environment.NewLine + "Es können keine zwei Instanzen von FSP-5000-RPS zur gleichen Zeit laufen. Die gerade gestartete Instanz wird beendet" + Environment.NewLine, "FSP 5000 RPS", MessageBoxButtons.OK, SystemIcons.Error);
                return;
            }

            if (!featureFlagStateValidator.IsValid)
            {
                // A fixed en-US culture without user overrides keeps title casing independent of
                // machine settings.
                TextInfo textInfo = new CultureInfo("en-US", useUserOverride: false).TextInfo;
                string invalidFeatureFlags = featureFlagStateValidator.InvalidFeatureFlags
                    .Select(flag =>
                    {
                        string? flagName = flag.GetType().Name;
                        // Drops the last 11 characters, e.g. ImprovedUserInterfaceFeatureFlag
                        // becomes ImprovedUserInterface; the regex then gives ' improved user
                        // interface', and the line reads '-  Improved User Interface'.
                        string undecoratedName = flagName.Remove(flagName.Length - 11);
                        string titledFlag = System.Text.RegularExpressions.Regex.Replace(undecoratedName, @"\p{Lu}", match => " " + match.Value.ToLowerInvariant());
                        return $"- {textInfo.ToTitleCase(titledFlag)}";
                    })
                    .Aggregate((current, next) => current + "\r\n" + next);

                logger.Warn($"There are some feature misconfigured! \r\n\r\n{invalidFeatureFlags}");
                Notification.ShowDialog($"There are some feature misconfigured! Proceed at your own risk.\r\n\r\n{invalidFeatureFlags}", "Feature warning", MessageBoxButtons.OK, SystemIcons.Warning);
            }

            // Both interface paths run inside the using block, so the mutex stays held until the
            // chosen one returns.
            if (!container.Resolve<IImprovedUserInterfaceFeatureFlag>().IsFeatureEnabled)
            {
                global::BRATEZA.CMain.Load(logger, args);
                return;
            }

            IApplication application = container.Resolve<IApplication>();
            application.Run();
        }
    }
}
