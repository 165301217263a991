namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// OptionSetDfaultData error
    /// </summary>
   public interface IOptionSetData
    {

        /// <summary>
        ///Option set definitions
        /// </summary>
       OptionSet[] Items { get; }

    }
}
