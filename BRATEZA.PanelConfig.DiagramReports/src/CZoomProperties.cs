namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// Holds the horizontal and vertical scale factors for a diagram; both start at 1.0, meaning no
    /// zoom.
    /// </summary>
    public class CZoomProperties
    {
        private float fHoriScale;
        //Horizontal Scale
        private float fVerScale;
        //Vertical Scale

        //constructor
        public CZoomProperties()
        {
            fHoriScale = 1.0F;
            fVerScale = 1.0F;
        }

        /// Get or set the horizontal scale parameter
        public float HorizontalScale
        {
            get { return fHoriScale; }
            // No range check is made, so zero or negative values are stored as given.
            set { fHoriScale = value; }
        }

        /// Get or set the vertical scale parameter
        public float VerticalScale
        {
            get { return fVerScale; }
            set { fVerScale = value; }
        }

    }
}
