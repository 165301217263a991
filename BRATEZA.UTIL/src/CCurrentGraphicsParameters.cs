/*
 * Converts pixel positions and sizes laid out at 96 DPI into the DPI of a Graphics surface. One
 * shared instance holds the DPI taken from the first Graphics it is given. Horizontal values get
 * an extra 1.8% when the X DPI differs from 96, while vertical values are only scaled.
 */
using System;
using System.Drawing;

namespace BRATEZA.UTIL {
    public class CCurrentGraphicsParameters {
        public static CCurrentGraphicsParameters m_oSelfPointer;

        private double m_fStandarDPIX;

        private double m_fStandarDPIY;

        private double m_fDotsPerInchX;

        private double m_fDotsPerInchY;

        public double DotsPerInchX { get { return m_fDotsPerInchX;}}
        public double DotsPerInchY { get { return m_fDotsPerInchY; } }

        /// <summary>
        ///  Constructor para la clase
        /// </summary>
        /// <param name="oGraphicObject">Parametros Gráficos</param>
        protected CCurrentGraphicsParameters(Graphics oGraphicObject) {
            m_fStandarDPIX     = 96.0;
            m_fStandarDPIY     = 96.0;
            // These are read only once, so later GetInstance calls that pass another Graphics keep
            // the first surface's DPI.
            m_fDotsPerInchX    = oGraphicObject.DpiX;
            m_fDotsPerInchY    = oGraphicObject.DpiY;
        }

        /// <summary>
        ///  Obtiene la instancia única de la clase
        /// </summary>
        /// <param name="oGraphicObject">Parametros Gráficos</param>
        public static CCurrentGraphicsParameters GetInstance(Graphics oGraphicObject) {
            if (m_oSelfPointer == null) {
                m_oSelfPointer = new CCurrentGraphicsParameters(oGraphicObject);
            }

            return m_oSelfPointer;
        }

        /// <summary>
        /// Returns null until the overload that takes a Graphics has run.
        /// </summary>
        public static CCurrentGraphicsParameters GetInstance() { return m_oSelfPointer; }

        /// <summary>
        /// Scales iValue by fCurrentValue / fStandardValue, adds dPercentage of that result when
        /// bApprox is set and the two DPIs differ, then rounds up. For example, 100 scaled from 96
        /// to 120 gives 125, adding 1.8% makes 127.25, and the method returns 128.
        /// </summary>
        public int ConvertValue(int iValue, double fStandardValue, double fCurrentValue, bool bApprox, double dPercentage) {
            double fValueConv = iValue;
            fValueConv        = fValueConv / fStandardValue * fCurrentValue;
            if (bApprox && (fStandardValue != fCurrentValue)) {
                fValueConv += fValueConv * dPercentage;
            }

            fValueConv = Math.Ceiling(fValueConv);
            try {
                return (int)fValueConv;
            } catch (Exception) {
                return iValue;
            }
        }

        public Point ConvertLocation(Point oLocation) {
            int iXPoint = oLocation.X;
            int iYPoint = oLocation.Y;
            // Y is scaled without the extra percentage that X receives below.
            iYPoint = ConvertValue(oLocation.Y, m_fStandarDPIY, m_fDotsPerInchY, false, 0.0);
            return new Point(ConvertValue(oLocation.X, m_fStandarDPIX, m_fDotsPerInchX, true, 0.018), iYPoint);
        }

        public Size ConvertSize(Size oSize) {
            int iHeightValue = oSize.Height;
            iHeightValue = ConvertValue(oSize.Height, m_fStandarDPIY, m_fDotsPerInchY, false, 0.0);

            // Only the width gets the 1.8% margin; the height computed above is scaled exactly.
            return new Size(ConvertValue(oSize.Width, m_fStandarDPIX, m_fDotsPerInchX, true, 0.018), iHeightValue);
        }
    }
}
