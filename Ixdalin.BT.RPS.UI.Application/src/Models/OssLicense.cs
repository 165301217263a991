/*
 * Holds an open-source license entry for the UI and reads its text from File lazily, on the first
 * read of Text. A load flag stops LoadText from reading the file a second time.
 */
using System.IO;
using Ixdalin.BT.RPS.UI.Theme;

namespace Ixdalin.BT.RPS.UI.Application.Models
{
    public class OssLicense : NotifyPropertyChangeBase
    {
        /// <summary>
        /// A shared instance with no File, so its Text reads as an empty string.
        /// </summary>
        public static readonly OssLicense NullLicense = new();

        private bool _loaded;

        private string _text;

        public string Name { get; set; }

        public string Text
        {
            get
            {
                if (_text == null)
                {
                    // LoadText assigns the field directly, so no PropertyChanged is raised for the
                    // lazily loaded text.
                    LoadText();
                }

                return _text;
            }

            private set
            {
                if (value == _text)
                {
                    return;
                }

                _text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        private void LoadText()
        {
            if (_loaded)
            {
                return;
            }

            _loaded = true;
            // A null File yields an empty string, as with NullLicense, which also keeps later
            // reads of Text from calling LoadText.
            _text = File?.OpenText()
                        .ReadToEnd()
                    ?? string.Empty;
        }

        public string FilePath { get; set; }

        public FileInfo File { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
