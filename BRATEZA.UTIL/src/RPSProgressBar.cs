
namespace BRATEZA.UTIL
{
	/// <summary>
	/// A wrapper progress bar of the Microsoft version to handle exceptions.
	/// Supports only as much as our implementations require.
	/// </summary>
	public partial class RPSProgressBar : System.Windows.Forms.UserControl
	{
		/// <summary> Our internal progress bar. </summary>
		private System.Windows.Forms.ProgressBar m_oProgressBar;
		/// <summary> Default size of the progress bar if not given. </summary>
		private int m_iDefaultSize;

		/// <summary> Access/Modify the Maximum of the progress bar. </summary>
		public int Maximum
		{
			get
			{
				return m_oProgressBar.Maximum;
			}
			set
			{
				int realValue = value;
				// The standard bar throws on a negative Maximum, so a negative value falls back to
				// the default of 100 instead; zero is kept.
				if (realValue < 0)
					realValue = m_iDefaultSize;
				m_oProgressBar.Maximum = realValue;
			}
		}

		/// <summary> Access/Modify the Value of the progress bar. </summary>
		public int Value
		{
			get
			{
				return m_oProgressBar.Value;
			}
			set
			{
				int realValue = value;
				// A negative value becomes zero rather than reaching the standard bar, which would
				// throw.
				if (realValue < 0)
					realValue = 0;
				else if (realValue > m_oProgressBar.Maximum)
					realValue = m_oProgressBar.Maximum;
				m_oProgressBar.Value = realValue;
			}
		}

		/// <summary> Constructor. </summary>
		public RPSProgressBar()
		{
			m_iDefaultSize = 100;
			InitializeComponent();
		}

		/// <summary> Increments the current value of the progress bar. </summary>
		/// <param name="iIncrementBy">The value to increment by.</param>
		public void Increment(int iIncrementBy)
		{
			// Zero and negative steps are ignored, so progress only moves forward.
			if (iIncrementBy > 0)
				m_oProgressBar.Increment(iIncrementBy);
		}
	}
}
