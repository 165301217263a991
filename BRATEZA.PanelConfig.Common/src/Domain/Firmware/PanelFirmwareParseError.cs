/*
 * Defines the firmware parse errors as fixed integer codes, each built once through From and
 * exposed as a static property. Callers pick a code and can use With to get an error with the same
 * code plus the image name, file size and detail text.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain.Firmware
{
    public sealed class PanelFirmwareParseError : ValueOf<int, PanelFirmwareParseError>
    {
        /// <summary>
        /// Image, FileSize and Detail have private setters, so only With assigns them; the static
        /// properties never set them.
        /// </summary>
        public string Image { get; private set; }
        public ulong? FileSize { get; private set; }
        public string Detail { get; private set; }

        /// <summary>
        /// The codes run from -2 to 11 with no zero.
        /// </summary>
        public static PanelFirmwareParseError PanelWithoutFirmwareSupport { get; } = From(-2);
        public static PanelFirmwareParseError CouldNotFindFirmwareData { get; } = From(-1);
        public static PanelFirmwareParseError FirmwareFileNotSupported { get; } = From(1);
        public static PanelFirmwareParseError InvalidFirmwareFile { get; } = From(2);
        public static PanelFirmwareParseError MissingManifestFile { get; } = From(3);
        public static PanelFirmwareParseError MissingImagesInFirmware { get; } = From(4);
        public static PanelFirmwareParseError ValidationFailedForImage { get; } = From(5);
        public static PanelFirmwareParseError MissingImageInFirmware { get; } = From(6);
        public static PanelFirmwareParseError ImageFileTooLarge { get; } = From(7);
        public static PanelFirmwareParseError FirmwareVersionNotFound { get; } = From(8);
        public static PanelFirmwareParseError CouldNotOpenFirmwareFile { get; } = From(9);
        public static PanelFirmwareParseError CouldNotFindHardwareVersionsInManifest { get; } = From(10);
        public static PanelFirmwareParseError CouldNotReadManifest { get; } = From(11);

        /// <summary>
        /// Returns an instance of this with optional parameters set.
        /// </summary>
        public PanelFirmwareParseError With(string image, ulong? fileSize = null, string detail = null)
        {
            // The result is built through From with this error's Value, so it keeps the same code:
            // MissingImageInFirmware.With("boot") has code 6 and Image "boot".
            var instance = From(Value);
            instance.Image = image;
            instance.FileSize = fileSize;
            // If fileSize or detail is left out, null is stored for it.
            instance.Detail = detail;
            return instance;
        }
    }
}
