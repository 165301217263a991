/*
 * Keeps remote-service and proxy settings in a lazily loaded dictionary and persists them to three
 * stores: a database record for the EffiLink password, an isolated-storage file of
 * "key/encryptedValue" lines for proxy options and a salt, and the credential manager for portal
 * and proxy user names and passwords. The first Get or Set runs LoadContext, which decrypts
 * everything into _settings, and each Set writes the whole dictionary back through Save.
 * Credentials are encrypted with a session key derived from that salt, so loading them needs the
 * salt line, and every save writes a fresh salt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.CredentialManager;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.Encryption;

namespace BRATEZA.PanelConfig.Common.Settings
{
    [RegisterAs(typeof(IRemoteServiceSettingsContext))]
    public class RemoteServiceSettingsContext : IRemoteServiceSettingsContext
    {
        /// <summary>
        /// Null until the first Get or Set; Save does nothing while it is null. Boolean settings
        /// are held as bool, the others as strings.
        /// </summary>
        private Dictionary<SettingName, object> _settings;
        private readonly CEncryption _encryption;
        private readonly ILogger _logger;
        private readonly ICredentialManager _credentialManager;
        private readonly CExtendedHelperClass _extendedHelperClass;
        private readonly CEncryption_IPTI _encryptionIpti;
        /// <summary>
        /// Key, IV and session-key sizes for the CEncryption_IPTI calls; load and save must use the
        /// same values for stored credentials to decrypt.
        /// </summary>
        private const int KeySize = 256;
        private const int IvSize = 128;
        private const int SessionKeyBits = 384;
        /// <summary>
        /// Target names under which credentials are read from and written to the credential
        /// manager.
        /// </summary>
        private const string CloudCredentialKey = "RPS_Cloud";
        private const string ProxyCredentialKey = "RPS_Proxy";

        public RemoteServiceSettingsContext(ILogger logger, ICredentialManager credentialManager)
        {
            _encryption = new CEncryption();
            _extendedHelperClass = new CExtendedHelperClass();
            _encryptionIpti = new CEncryption_IPTI();
            _logger = logger;
            _credentialManager = credentialManager;
        }

        /// <summary>
        /// Returns null when the name was never loaded or set; otherwise wraps the stored object in
        /// a new Setting.
        /// </summary>
        public Setting? Get(SettingName name)
        {
            if (_settings == null)
            {
                LoadContext();
            }

            if (!_settings.TryGetValue(name, out var setting))
            {
                return null;
            }

            return new Setting(name, setting);
        }

        /// <summary>
        /// Adds or overwrites the value, then Save rewrites every store, not only the one holding
        /// this setting.
        /// </summary>
        public void Set(Setting setting)
        {
            if (_settings == null)
            {
                LoadContext();
            }

            if (!_settings.ContainsKey(setting.Name))
            {
                _settings.Add(setting.Name, setting.Value);
            }
            else
            {
                _settings[setting.Name] = setting.Value;
            }
            Save();
        }

        /// <summary>
        /// Each inner Set already saves; the Save after the loop repeats that, and for an empty
        /// array it returns early unless settings were loaded by an earlier call.
        /// </summary>
        public void Set(Setting[] settings)
        {
            foreach (var setting in settings)
            {
                Set(setting);
            }
            Save();
        }

        private void LoadContext()
        {
            // EffiLinkPassword is present after every load, empty if the database read failed, so
            // every Save writes that record.
            _settings = new Dictionary<SettingName, object>
                {
                    // Load EffiLink password separately
                    { SettingName.EffiLinkPassword, GetEffilinkPassword() }
                };

            // Read IPTI encryption salt, use as key for credential
            byte[] iptiSalt = null;

            var settingFileContents = new List<string>();
            _extendedHelperClass.ReadSettingFromIsolatedStorage(settingFileContents, "IPTIProxySettings.opt");
            // Each non-blank line is split at the first '/', since Base64 values can contain '/':
            // "m_otxt_ProxyPort/ab/c=" gives key "m_otxt_ProxyPort" and value "ab/c=". A line
            // without '/' becomes a key with an empty value, and unknown keys are ignored.
            foreach (var item in settingFileContents.Where(x => !string.IsNullOrWhiteSpace(x)))
            {
                // A repeated key makes Add throw; the catch logs it, the first value stays and the
                // remaining lines are still read.
                try
                {
                    var index = item.IndexOf('/');
                    var key = item;
                    var value = string.Empty;
                    if (index > -1)
                    {
                        key = item.Substring(0, index);
                        value = item.Substring(index + 1);
                    }

                    switch(key)
                    {
                        case "m_otxt_ProxyAddress":
                            _settings.Add(SettingName.ProxyAddress, DecryptSetting(value));
                            break;
                        case "m_otxt_ProxyPort":
                            _settings.Add(SettingName.ProxyPort, DecryptSetting(value));
                            break;
                        case "m_ochk_ProxyReqAuthentication":
                            _settings.Add(SettingName.ProxyRequiresAuthentication, DecryptSetting(value) == "ST_YES");
                            break;
                        case "m_ochk_UseProxySetting":
                            // This key calls DecryptString directly, without the padding in
                            // DecryptSetting, so a decrypt failure is logged here instead of
                            // becoming an empty string.
                            _settings.Add(SettingName.UseProxySettings, _encryption.DecryptString(value) == "ST_YES");
                            break;
                        case "Salt_Key":
                            // The salt is the Unicode bytes of the decrypted text, the same way
                            // Save derives it from that text.
                            iptiSalt = System.Text.Encoding.Unicode.GetBytes(DecryptSetting(value));
                            break;
                    }
                }
                catch (Exception readSettingException)
                {
                    _logger.Error(readSettingException, "Error loading remote service settings");
                }
            }

            // Without a salt line, or when key generation returns null, no credential settings are
            // added, so Get returns null for all four credential names.
            if (iptiSalt == null)
            {
                return;
            }

            byte[] iptiKey = _encryptionIpti.GenerateSessionKey(SessionKeyBits, _encryptionIpti.BYTE_MASTERKEY, iptiSalt);
            if (iptiKey == null)
            {
                return;
            }

            Credential cloud = _credentialManager.Read(CloudCredentialKey);
            // A missing credential interpolates to an empty string, which DecryptSetting turns
            // into an empty value.
            _settings.Add(SettingName.RemotePortalEmail, DecryptSetting($"{cloud?.User}", iptiKey));
            _settings.Add(SettingName.RemotePortalPassword, DecryptSetting($"{cloud?.Password}", iptiKey));

            Credential proxy = _credentialManager.Read(ProxyCredentialKey);
            _settings.Add(SettingName.ProxyUserName, DecryptSetting($"{proxy?.User}", iptiKey));
            _settings.Add(SettingName.ProxyPassword, DecryptSetting($"{proxy?.Password}", iptiKey));
        }

        private string GetEffilinkPassword()
        {
            try
            {
                // Any failure, including a missing record or one of another type, yields an empty
                // password instead of an exception.
                CPrivateSecureNetwork value = (CPrivateSecureNetwork)CDatabaseManager.GetInstance().GetRecord(DataType.PRIVATE_SECURE_NETWORK, string.Empty);
                return _encryption.DecryptString(value.P2P_Password);
            }
            catch
            {
                return string.Empty;
            }
        }

        private string DecryptSetting(string value, byte[] sessionKey = null)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            // Pad Base64 strings to make length a multiple of 4,
            // since it is sometimes truncated 
            if (value.Length % 4 != 0)
            {
                // For example a 10-character value has 10 % 4 = 2, so it is padded to 10 + 4 - 2 =
                // 12 characters with "==".
                value = value.PadRight(value.Length + 4 - value.Length % 4, '=');
            }

            try
            {
                // Without a session key the value goes through CEncryption; with one, through AES
                // using the class key and IV sizes.
                return sessionKey == null ? _encryption.DecryptString(value) : CEncryption_IPTI.DecryptStringToString_Aes(value, sessionKey, KeySize, IvSize);
            }
            catch
            {
                // Value likely unencrypted or encrypted in a different way
                return string.Empty;
            }
        }

        private string EncryptSetting(string value, byte[] sessionKey = null)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            try
            {
                // A failure returns an empty string, which StoreSettingsToCredentialManager then
                // skips.
                return sessionKey == null ? _encryption.EncryptString(value) : CEncryption_IPTI.EncryptStringToString_Aes(value, sessionKey, KeySize, IvSize);
            }
            catch
            {
                return string.Empty;
            }
        }

        private void Save()
        {
            if (_settings == null)
            {
                return;
            }

            if (_settings.ContainsKey(SettingName.EffiLinkPassword))
            {
                var value = _settings[SettingName.EffiLinkPassword];
                // The encrypted password is written to the database record on every save.
                CDatabaseManager.GetInstance().InsertRecord(DataType.PRIVATE_SECURE_NETWORK, EncryptSetting(value.ToString()));
            }

            var values = new Dictionary<string, string>();

            // Generate IPTI encryption salt, use as key for credential
            var iptiSaltText = System.Text.Encoding.Unicode.GetString(_encryptionIpti.GenerateRandomNumber(IvSize));
            // The salt bytes are taken back from the text rather than from the random bytes, so
            // they equal what LoadContext rebuilds from the decrypted Salt_Key line.
            byte[] iptiSalt = System.Text.Encoding.Unicode.GetBytes(iptiSaltText);
            values.Add("Salt_Key", $"Salt_Key/{_encryption.EncryptString(iptiSaltText)}");

            if (_settings.ContainsKey(SettingName.UseProxySettings))
            {
                var useProxy = _settings[SettingName.UseProxySettings];
                // The stored value must be a bool; any other type makes this cast throw, as in the
                // authentication check below.
                values.Add("m_ochk_UseProxySetting", $"m_ochk_UseProxySetting/{EncryptSetting((bool)useProxy ? "ST_YES" : "ST_NO")}");
            }

            if (_settings.ContainsKey(SettingName.ProxyRequiresAuthentication))
            {
                var requiresAuthentication = _settings[SettingName.ProxyRequiresAuthentication];
                values.Add("m_ochk_ProxyReqAuthentication", $"m_ochk_ProxyReqAuthentication/{EncryptSetting((bool)requiresAuthentication ? "ST_YES" : "ST_NO")}");
            }

            if (_settings.ContainsKey(SettingName.ProxyPort))
            {
                var value = _settings[SettingName.ProxyPort];
                values.Add("m_otxt_ProxyPort", $"m_otxt_ProxyPort/{EncryptSetting(value.ToString())}");
            }

            if (_settings.ContainsKey(SettingName.ProxyAddress))
            {
                var value = _settings[SettingName.ProxyAddress];
                values.Add("m_otxt_ProxyAddress", $"m_otxt_ProxyAddress/{EncryptSetting(value.ToString())}");
            }

            // Each entry is the full "key/value" line LoadContext parses; settings absent from
            // _settings get no line.
            CBasicHelperClass.StoreSettingInIsolatedStorage("IPTIProxySettings.opt", values);

            // Derived from the salt just stored, so only credentials re-encrypted below with this
            // key decrypt at the next load.
            byte[] iptiKey = _encryptionIpti.GenerateSessionKey(SessionKeyBits, _encryptionIpti.BYTE_MASTERKEY, iptiSalt);

            // Credentials are written only when both names are present and both encrypt to
            // non-empty text.
            if (_settings.ContainsKey(SettingName.ProxyUserName) &&
                _settings.ContainsKey(SettingName.ProxyPassword))
            {
                var proxyUserName = _settings[SettingName.ProxyUserName].ToString();
                var proxyPassword = _settings[SettingName.ProxyPassword].ToString();
                StoreSettingsToCredentialManager(ProxyCredentialKey, EncryptSetting(proxyUserName, iptiKey), EncryptSetting(proxyPassword, iptiKey));
            }

            if (_settings.ContainsKey(SettingName.RemotePortalEmail) &&
                _settings.ContainsKey(SettingName.RemotePortalPassword))
            {
                var RemoteServiceUserName = _settings[SettingName.RemotePortalEmail].ToString();
                var RemoteServicePassword = _settings[SettingName.RemotePortalPassword].ToString();
                StoreSettingsToCredentialManager(CloudCredentialKey, EncryptSetting(RemoteServiceUserName, iptiKey), EncryptSetting(RemoteServicePassword, iptiKey));
            }
        }

        public void StoreSettingsToCredentialManager(string targetName, string userName, string password)
        {
            // An empty user name or password leaves the existing credential as it was.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                return;

            try
            {
                // Store failures are logged and not rethrown, so Save carries on and its caller
                // sees no error.
                _credentialManager.Store(CredentialStore.Effiview, targetName, userName, password);
            }
            catch (Exception e)
            {
                e.WithLog(_logger, "Error to store remote service setting to credential manager");
            }
        }
    }
}
