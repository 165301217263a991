using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using System.Xml.Serialization;

namespace Ixdalin.BT.RPS.Service.Settings
{
    /// <summary>
    /// Represents an interface to the current settings of the rpt system
    /// </summary>
    [RegisterAs(typeof(ISettings))]
    public sealed class Settings : ISettings
    {
        private readonly ISettingGetHandler _settingGetHandler;
        private readonly ISettingSetHandler _settingSetHandler;
        private readonly IDefaultSettings _defaultSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="Settings" /> class.
        /// </summary>
        /// <param name="settingGetHandlers">The setting get request handlers</param>
        /// <param name="settingSetHandlers">The setting set request handlers</param>
        /// <param name="defaultSettings">The default settings</param>
        public Settings(IEnumerable<ISettingGetHandler> settingGetHandlers, IEnumerable<ISettingSetHandler> settingSetHandlers, IDefaultSettings defaultSettings)
        {
            // CreateChain links the handlers into one chain; the "as" cast yields null if the
            // chain head is not a get handler, and Get then throws NoHandlerFoundException rather
            // than failing here.
            this._settingGetHandler = settingGetHandlers.CreateChain() as ISettingGetHandler;
            // Same rule for set handlers: a null chain is only reported when a Set method is
            // called.
            this._settingSetHandler = settingSetHandlers.CreateChain() as ISettingSetHandler;
            // May be null; GetDefault throws NoHandlerFoundException in that case.
            this._defaultSettings = defaultSettings;
        }

        /// <summary>
        /// Gets the value of a setting by name
        /// </summary>
        /// <param name="name">The setting name</param>
        /// <returns>The setting value</returns>
        public Setting Get(SettingName name)
        {
            return this.Get(name, SettingLevel.Application | SettingLevel.Configuration | SettingLevel.User | SettingLevel.System);
        }

        /// <inheritdoc />
        public Setting Get(SettingName name, SettingLevel level)
        {
            return this.Get(new SettingGetRequest { Name = name, Level = level });
        }

        /// <inheritdoc />
        public Setting GetDefault(SettingName name) => (this._defaultSettings ?? throw new NoHandlerFoundException()).Get(name);

        /// <summary>
        /// The chain writes its answer into the request object, so the request is created per call
        /// and read back after Handle returns.
        /// </summary>
        private Setting Get(SettingGetRequest request)
        {
            (this._settingGetHandler ?? throw new NoHandlerFoundException()).Handle(request);
            // Stays at its initial value if no handler in the chain supplied a value.
            return request.RequestedValue ?? new Setting(request.Name);
        }

        /// <summary>
        /// Updates a setting by name
        /// </summary>
        /// <typeparam name="T">The setting type</typeparam>
        /// <param name="name">The setting name</param>
        /// <param name="value">The setting value</param>
        /// <param name="level">The settings level</param>
        public void Set<T>(SettingName name, T value, SettingLevel level = SettingLevel.User)
        {
            // The generic value is wrapped into a Setting so both overloads go through the same
            // single-setting request.
            this.Set(new Setting(name) { Value = value }, level);
        }

        /// <summary>
        /// Updates a setting by name
        /// </summary>
        /// <param name="setting">The setting </param>
        /// <param name="level">The settings level</param>
        public void Set(Setting setting, SettingLevel level = SettingLevel.User)
        {
            // A single setting is sent as a one-element array, so set handlers only ever deal with
            // arrays.
            var request = new SettingSetRequest
            {
                Settings = new[] { setting },
                Level = level,
            };
            (this._settingSetHandler ?? throw new NoHandlerFoundException()).Handle(request);
        }

        /// <inheritdoc />
        public void Set(Setting[] setting, SettingLevel level = SettingLevel.User)
        {
            // The array is passed as given; a null or empty array reaches the handlers unchanged.
            var request = new SettingSetRequest
            {
                Settings = setting,
                Level = level
            };
            (this._settingSetHandler ?? throw new NoHandlerFoundException()).Handle(request);
        }
    }
    /// <summary>
    /// Describes a request to set a value for a setting
    /// </summary>
    public class SettingSetRequest
    {
        /// <summary>
        /// Gets or sets the new setting value
        /// </summary>
        public Setting[] Settings { get; set; }

        /// <summary>
        /// Gets or sets the level at which the value should be set
        /// </summary>
        public SettingLevel Level { get; set; }
    }
}
