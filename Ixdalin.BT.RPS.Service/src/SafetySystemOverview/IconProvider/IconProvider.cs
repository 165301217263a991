/*
 * Turns an icon file name into image bytes. The file is read from the custom icons folder when the
 * name contains one of the customization patterns and is also listed as an available custom icon;
 * otherwise it is read from the default icons folder.
 */
using System;
using System.IO;
using System.Linq;
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.IconProvider;

internal class IconProvider : IIconProvider
{
    public byte[] GetIcon(string fileName)
    {
        // All three conditions must hold, and the list is checked for null before it is searched.
        if (SafetySystemOverviewCommonProperties.CustomizeIconsStringPattern.Any(fileName.Contains)
            && SafetySystemOverviewCommonProperties.AvailableCustomIcons != null 
            && SafetySystemOverviewCommonProperties.AvailableCustomIcons.Contains(fileName))
        {
            return ImageConverter.ImageToByteArrayConverter(
                Path.Combine(SafetySystemOverviewCommonProperties.CustomIconsPath, fileName));
        }

        return ImageConverter.ImageToByteArrayConverter(
            Path.Combine(SafetySystemOverviewCommonProperties.DefaultIconsPath, fileName));
    }
}
