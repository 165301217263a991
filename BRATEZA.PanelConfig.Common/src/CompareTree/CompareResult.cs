namespace BRATEZA.PanelConfig.Common.CompareTree
{
    /// <summary>
    /// Result of comparing configuration nodes: the node of the source tree and the node of the
    /// target tree it was compared with; a result about one node holds it as the source.
    /// </summary>
    public abstract class CompareResult
    {
        protected CompareResult(IConfigurationNode node) : this(node, null)
        {
        }

        protected CompareResult(IConfigurationNode source, IConfigurationNode target)
        {
            Source = source;
            Target = target;
        }

        public IConfigurationNode Source { get; }

        public IConfigurationNode Target { get; }
    }
}
