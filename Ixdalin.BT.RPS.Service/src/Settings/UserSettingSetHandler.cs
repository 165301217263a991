using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.Service.Settings
{
    /// <summary>
    /// Handles mods "set" requests as setting at the user level
    /// </summary>
    [RegisterAs(typeof(ISettingSetHandler))]
    internal class UserSettingSetHandler : ST.RPS.CrossCutting.Handler.HandlerPriority<SettingSetRequest>, ISettingSetHandler
    {
        private readonly IUserSettings _settings;

        /// <inheritdoc />
        public override int Priority => 4;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingSetHandler" /> class.
        /// </summary>
        /// <param name="userSettings">The user settings</param>
        public UserSettingSetHandler(IUserSettings userSettings)
        {
            _settings = userSettings;
        }

        /// <inheritdoc />
        public override void Handle(SettingSetRequest request)
        {
            // Only user-level requests are stored here; every other level is forwarded along the
            // chain untouched.
            if (request.Level == SettingLevel.User)
            {
                // The whole array is written in one call, so a multi-setting request is not split
                // across handlers.
                _settings.Set(request.Settings);
            }
            else
            {
                base.Handle(request);
            }
        }
    }
}
