using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FeatureToggle;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;

namespace Ixdalin.ST.RPS.CrossCutting.FeatureFlag
{
    /// <summary>
    /// A feature unlocked by a key file: "&lt;FlagClassName&gt;.key" in the FeatureKeys folder
    /// beside the program. The flag is on only when the SHA-256 digest of the file's content,
    /// chained with the flag's class name, is one of the digests issued for that flag. Without a
    /// key file the flag is off; a key file that does not check out leaves it off and marks the
    /// flag as misconfigured (see FeatureFlagStateValidator).
    /// </summary>
    public abstract class KeyFileFeatureToggle : IFeatureToggle
    {
        public const string KeyFileFolderName = "FeatureKeys";

        public const string KeyFileExtension = ".key";

        /// <summary>
        /// The digests of the issued keys, by flag class name. They are not part of this source,
        /// so none is known here and no key file passes.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, string[]> IssuedKeyDigests =
            new Dictionary<string, string[]>();

        private readonly IHashCompute _hashCompute;

        private readonly Lazy<KeyFileState> _state;

        protected KeyFileFeatureToggle(IHashCompute hashCompute)
        {
            _hashCompute = hashCompute;
            _state = new Lazy<KeyFileState>(CheckKeyFile);
        }

        private enum KeyFileState
        {
            Missing,
            Valid,
            Invalid
        }

        public string KeyFilePath =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, KeyFileFolderName, GetType().Name + KeyFileExtension);

        public bool FeatureEnabled => _state.Value == KeyFileState.Valid;

        /// <summary>
        /// True when a key file is there but does not check out.
        /// </summary>
        public bool IsKeyFileInvalid => _state.Value == KeyFileState.Invalid;

        private KeyFileState CheckKeyFile()
        {
            if (!File.Exists(KeyFilePath))
            {
                return KeyFileState.Missing;
            }

            try
            {
                ComputedHash digest = _hashCompute.Chain(
                    _hashCompute.ComputeHash(Cryptography.Algorithm.Sha256, File.ReadAllBytes(KeyFilePath)),
                    GetType().Name);

                return IssuedKeyDigests.TryGetValue(GetType().Name, out string[] issued) && issued.Any(digest.Equals)
                    ? KeyFileState.Valid
                    : KeyFileState.Invalid;
            }
            catch (IOException)
            {
                return KeyFileState.Invalid;
            }
            catch (UnauthorizedAccessException)
            {
                return KeyFileState.Invalid;
            }
        }
    }
}
