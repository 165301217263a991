using System.Runtime.Serialization.Json;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.Service.Settings
{
    /// <summary>
    /// Handles mods "get" requests as setting at the user level
    /// </summary>
    [RegisterAs(typeof(ISettingGetHandler))]
    internal class UserSettingGetHandler : ST.RPS.CrossCutting.Handler.HandlerPriority<SettingGetRequest>, ISettingGetHandler
    {
        private readonly IUserSettings _settings;

        /// <inheritdoc />
        public override int Priority => 4;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingGetHandler" /> class.
        /// </summary>
        /// <param name="userSettings">The user settings</param>
        public UserSettingGetHandler(IUserSettings userSettings)
        {
            this._settings = userSettings;
        }

        /// <inheritdoc />
        public override void Handle(SettingGetRequest request)
        {
            if (!request.Level.HasFlag(SettingLevel.User))
            {
                base.Handle(request);
                return;
            }

            // A value without HasValue means the user level holds nothing for this name, not that
            // the value is empty.
            var value = this._settings.Get(request.Name);
            if (value.HasValue)
            {
                request.RequestedValue = value.Value;
            }
            else
            {
                // Passes the request on to the next handler in priority order, so lower levels or
                // defaults can answer it.
                base.Handle(request);
            }
        }
    }
}
