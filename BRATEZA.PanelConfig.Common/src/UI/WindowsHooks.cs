namespace BRATEZA.PanelConfig.Common.UI
{
    /// <summary>
    /// Window message numbers the message filters look for.
    /// </summary>
    internal static class WindowsHooks
    {
        public const int WM_MOUSEMOVE = 0x0200;
    }
}
