namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Type names under which a communication handler registers a link's physical connection
	/// and its connection type processor.
	/// </summary>
	public static class MessageHandlerTypes
	{
		/// <summary>The link to the panel (transfer tool messages)</summary>
		public const string TransferTool = "TRANSFERTOOL";

		/// <summary>The link to the transformer tool program</summary>
		public const string TransformerTool = "TRANSFORMERTOOL";
	}
}
