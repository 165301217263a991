namespace Ixdalin.BT.RPS.Service.Import
{
    /// <summary>
    /// Checks imported data; a null result means it passed.
    /// </summary>
    public interface IValidatorHandler
    {
        DataValidatorResult Validate<T>(T source);
    }
}
