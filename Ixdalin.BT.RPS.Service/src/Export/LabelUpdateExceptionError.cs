namespace Ixdalin.BT.RPS.Service.Export
{
    /// <summary>
    /// Why a label update failed; nothing in the code raises one yet.
    /// </summary>
    public enum LabelUpdateExceptionError
    {
    }
}
