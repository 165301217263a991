namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// contract for compliants
    /// </summary>
    public interface ICompliant
    {

        /// <summary>
        /// a note about used standard version and article part
        /// </summary>
        string Note { get; }

        /// <summary>
        /// to test if the precondition for an compliance are given
        /// </summary>
        /// <param name="node">node which should be checked</param>
        /// <returns>true, if the preconditions are given</returns>
        bool CanTest(IConfigurationNode node);

        /// <summary>
        /// to test if an update for compliance is possible
        /// </summary>
        /// <param name="node">node which should be checked</param>
        /// <returns>true, if the node can be updated</returns>
        bool CanUpdate(IConfigurationNode node);

        /// <summary>
        /// to check if the node is compliant with the linked standard version
        /// </summary>
        /// <param name="node">node which should be checked</param>
        /// <returns>true, if the node is compliant with the standard</returns>
        bool IsCompliant(IConfigurationNode node);

        /// <summary>
        /// to update the configuration build them compliant to the standard
        /// </summary>
        /// <param name="node">configuration, which should be updated</param>
        /// <returns>true, if the configuration could be updated</returns>
        bool UpdateConfiguration(IConfigurationNode node);

	}

}
