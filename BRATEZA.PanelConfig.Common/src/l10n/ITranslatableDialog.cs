namespace BRATEZA.PanelConfig.Common.l10n
{
    /// <summary>
    /// Marks a Windows Forms dialog that takes its texts from the translation of the running
    /// language, so the WPF interface may show it (IWindowsApplicationService.DisplayWinFormDialog).
    /// </summary>
    public interface ITranslatableDialog
    {
    }
}
