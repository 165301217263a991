/*
 * Defines a fixed RGB palette of seven color families, plus theme roles that alias entries from
 * it. Every property is an expression-bodied getter, so each read builds a new Color through
 * Color.FromArgb(r, g, b), which sets alpha to 255 and makes every palette entry opaque. Roles
 * such as Alert point at a palette property instead of repeating its numbers, so editing a palette
 * entry changes every role built on it. Within each family the suffix runs from 95 down to 05 in
 * steps of five, with lighter values at high suffixes and darker ones at low suffixes.
 */
using System.Drawing;

namespace BRATEZA.PanelConfig.Common.UI
{
    /// <summary>
    /// The class is static and holds only get-only properties, so nothing can change the palette at
    /// run time, and reading a property has no side effects.
    /// </summary>
    public static class IxdalinColors
    {
        //Default Colors
        public static Color Transparent => Color.Transparent;
        /// <summary>
        /// These default entries forward to System.Drawing's named colors; Transparent, above, is
        /// the only entry here whose alpha is zero.
        /// </summary>
        public static Color White => Color.White;
        public static Color Black => Color.Black;


        //Theme
        public static Color Foreground => Black;
        /// <summary>
        /// Background resolves through White, as Foreground does through Black, which gives dark on
        /// light as the base pair.
        /// </summary>
        public static Color Background => White;
        /// <summary>
        /// The secondary background reuses the lightest gray, (239, 241, 242), which sits one step
        /// off pure white.
        /// </summary>
        public static Color BackgroundSecondary => IxdalinGray95;
        /// <summary>
        /// Alert maps to Red50, (237, 0, 7), the first red step whose red component is below 255.
        /// </summary>
        public static Color Alert => IxdalinRed50;
        /// <summary>
        /// Warning uses Yellow85, (255, 207, 0), the lightest yellow with a zero blue component,
        /// and not the 50 step that Alert, Info and Success use.
        /// </summary>
        public static Color Warning => IxdalinYellow85;
        /// <summary>
        /// Info maps to Blue50, (0, 123, 192).
        /// </summary>
        public static Color Info => IxdalinBlue50;
        /// <summary>
        /// Success maps to Green50, (0, 136, 74), which is also the lightest green whose red
        /// component is zero.
        /// </summary>
        public static Color Success => IxdalinGreen50;

        //Ixdalin Gray Colours started
        public static Color IxdalinGray95 => Color.FromArgb(239, 241, 242);
        /// <summary>
        /// In every gray step the three components stay within a few units of each other, and blue
        /// is never below green or red; for example, Gray50 is (113, 118, 124).
        /// </summary>
        public static Color IxdalinGray90 => Color.FromArgb(224, 226, 229);
        public static Color IxdalinGray85 => Color.FromArgb(208, 212, 216);
        public static Color IxdalinGray80 => Color.FromArgb(193, 199, 204);
        public static Color IxdalinGray75 => Color.FromArgb(178, 185, 192);
        public static Color IxdalinGray70 => Color.FromArgb(164, 171, 179);
        public static Color IxdalinGray65 => Color.FromArgb(151, 158, 164);
        public static Color IxdalinGray60 => Color.FromArgb(138, 144, 151);
        public static Color IxdalinGray55 => Color.FromArgb(125, 131, 137);
        public static Color IxdalinGray50 => Color.FromArgb(113, 118, 124);
        public static Color IxdalinGray45 => Color.FromArgb(101, 106, 111);
        public static Color IxdalinGray40 => Color.FromArgb(89, 94, 98);
        public static Color IxdalinGray35 => Color.FromArgb(78, 82, 86);
        public static Color IxdalinGray30 => Color.FromArgb(67, 70, 74);
        public static Color IxdalinGray25 => Color.FromArgb(56, 59, 62);
        public static Color IxdalinGray20 => Color.FromArgb(46, 48, 51);
        public static Color IxdalinGray15 => Color.FromArgb(35, 38, 40);
        public static Color IxdalinGray10 => Color.FromArgb(26, 28, 29);
        /// <summary>
        /// Gray05, (16, 17, 18), is the darkest gray and is still not pure black, which is left to
        /// Black.
        /// </summary>
        public static Color IxdalinGray05 => Color.FromArgb(16, 17, 18);
        //Ixdalin Gray Colours ended

        //Ixdalin Purple Colours started
        public static Color IxdalinPurple95 => Color.FromArgb(247, 238, 246);
        /// <summary>
        /// Purple keeps red and blue close together with green far lower, and green shrinks toward
        /// zero as the suffix falls; for example, Purple50 is (197, 53, 188).
        /// </summary>
        public static Color IxdalinPurple90 => Color.FromArgb(240, 220, 238);
        public static Color IxdalinPurple85 => Color.FromArgb(235, 202, 232);
        public static Color IxdalinPurple80 => Color.FromArgb(232, 182, 227);
        public static Color IxdalinPurple75 => Color.FromArgb(229, 162, 223);
        public static Color IxdalinPurple70 => Color.FromArgb(228, 140, 221);
        public static Color IxdalinPurple65 => Color.FromArgb(228, 114, 219);
        public static Color IxdalinPurple60 => Color.FromArgb(229, 82, 218);
        public static Color IxdalinPurple55 => Color.FromArgb(213, 67, 203);
        public static Color IxdalinPurple50 => Color.FromArgb(197, 53, 188);
        public static Color IxdalinPurple45 => Color.FromArgb(177, 46, 169);
        public static Color IxdalinPurple40 => Color.FromArgb(158, 40, 150);
        public static Color IxdalinPurple35 => Color.FromArgb(139, 34, 132);
        public static Color IxdalinPurple30 => Color.FromArgb(121, 29, 115);
        public static Color IxdalinPurple25 => Color.FromArgb(103, 23, 97);
        public static Color IxdalinPurple20 => Color.FromArgb(85, 17, 81);
        public static Color IxdalinPurple15 => Color.FromArgb(68, 12, 65);
        public static Color IxdalinPurple10 => Color.FromArgb(52, 7, 49);
        public static Color IxdalinPurple05 => Color.FromArgb(35, 4, 33);
        //Ixdalin Purple Colours ended

        //Ixdalin Turquoise Colours started
        public static Color IxdalinTurquoise95 => Color.FromArgb(222, 245, 243);
        /// <summary>
        /// Turquoise has red lowest and green slightly above blue at every step; for example,
        /// Turquoise50 is (24, 131, 126).
        /// </summary>
        public static Color IxdalinTurquoise90 => Color.FromArgb(182, 237, 232);
        public static Color IxdalinTurquoise85 => Color.FromArgb(161, 223, 219);
        public static Color IxdalinTurquoise80 => Color.FromArgb(141, 210, 205);
        public static Color IxdalinTurquoise75 => Color.FromArgb(121, 197, 192);
        public static Color IxdalinTurquoise70 => Color.FromArgb(102, 184, 178);
        public static Color IxdalinTurquoise65 => Color.FromArgb(84, 171, 165);
        public static Color IxdalinTurquoise60 => Color.FromArgb(65, 158, 152);
        public static Color IxdalinTurquoise55 => Color.FromArgb(46, 144, 139);
        public static Color IxdalinTurquoise50 => Color.FromArgb(24, 131, 126);
        public static Color IxdalinTurquoise45 => Color.FromArgb(20, 118, 113);
        public static Color IxdalinTurquoise40 => Color.FromArgb(17, 104, 100);
        public static Color IxdalinTurquoise35 => Color.FromArgb(14, 91, 87);
        public static Color IxdalinTurquoise30 => Color.FromArgb(10, 79, 75);
        public static Color IxdalinTurquoise25 => Color.FromArgb(7, 66, 63);
        public static Color IxdalinTurquoise20 => Color.FromArgb(5, 54, 52);
        public static Color IxdalinTurquoise15 => Color.FromArgb(3, 43, 40);
        public static Color IxdalinTurquoise10 => Color.FromArgb(2, 32, 30);
        public static Color IxdalinTurquoise05 => Color.FromArgb(1, 20, 19);
        //Ixdalin Turquoise Colours ended

        //Ixdalin Yellow Colours started

        public static Color IxdalinYellow95 => Color.FromArgb(255, 239, 209);
        /// <summary>
        /// From Yellow85 down the blue component is zero and red and green fall together, so only
        /// the 95 and 90 steps carry any blue.
        /// </summary>
        public static Color IxdalinYellow90 => Color.FromArgb(255, 223, 149);
        public static Color IxdalinYellow85 => Color.FromArgb(255, 207, 0);
        public static Color IxdalinYellow80 => Color.FromArgb(238, 193, 0);
        public static Color IxdalinYellow75 => Color.FromArgb(222, 179, 0);
        public static Color IxdalinYellow70 => Color.FromArgb(205, 166, 0);
        public static Color IxdalinYellow65 => Color.FromArgb(189, 153, 0);
        public static Color IxdalinYellow60 => Color.FromArgb(173, 140, 0);
        public static Color IxdalinYellow55 => Color.FromArgb(158, 127, 0);
        public static Color IxdalinYellow50 => Color.FromArgb(143, 115, 0);
        public static Color IxdalinYellow45 => Color.FromArgb(128, 103, 0);
        public static Color IxdalinYellow40 => Color.FromArgb(114, 91, 0);
        public static Color IxdalinYellow35 => Color.FromArgb(100, 79, 0);
        public static Color IxdalinYellow30 => Color.FromArgb(86, 68, 0);
        public static Color IxdalinYellow25 => Color.FromArgb(73, 57, 0);
        public static Color IxdalinYellow20 => Color.FromArgb(60, 46, 0);
        public static Color IxdalinYellow15 => Color.FromArgb(47, 36, 0);
        public static Color IxdalinYellow10 => Color.FromArgb(35, 26, 0);
        public static Color IxdalinYellow05 => Color.FromArgb(23, 16, 0);
        //Ixdalin Yellow Colours ended

        //Ixdalin Green Colours started
        public static Color IxdalinGreen95 => Color.FromArgb(226, 245, 231);
        /// <summary>
        /// From Green50 down the red component is zero, while lighter greens add red to move toward
        /// white; for example, Green90 is (184, 239, 201).
        /// </summary>
        public static Color IxdalinGreen90 => Color.FromArgb(184, 239, 201);
        public static Color IxdalinGreen85 => Color.FromArgb(155, 228, 179);
        public static Color IxdalinGreen80 => Color.FromArgb(134, 215, 162);
        public static Color IxdalinGreen75 => Color.FromArgb(114, 202, 146);
        public static Color IxdalinGreen70 => Color.FromArgb(94, 189, 130);
        public static Color IxdalinGreen65 => Color.FromArgb(74, 176, 115);
        public static Color IxdalinGreen60 => Color.FromArgb(55, 162, 100);
        public static Color IxdalinGreen55 => Color.FromArgb(33, 149, 87);
        public static Color IxdalinGreen50 => Color.FromArgb(0, 136, 74);
        public static Color IxdalinGreen45 => Color.FromArgb(0, 122, 66);
        public static Color IxdalinGreen40 => Color.FromArgb(0, 108, 58);
        public static Color IxdalinGreen35 => Color.FromArgb(0, 95, 50);
        public static Color IxdalinGreen30 => Color.FromArgb(0, 81, 42);
        public static Color IxdalinGreen25 => Color.FromArgb(0, 69, 35);
        public static Color IxdalinGreen20 => Color.FromArgb(0, 56, 27);
        public static Color IxdalinGreen15 => Color.FromArgb(0, 44, 20);
        public static Color IxdalinGreen10 => Color.FromArgb(0, 33, 14);
        public static Color IxdalinGreen05 => Color.FromArgb(0, 21, 7);
        //Ixdalin Green Colours ended

        //Ixdalin Red Colours started

        public static Color IxdalinRed95 => Color.FromArgb(255, 236, 236);
        /// <summary>
        /// Down to Red55 the red component stays at 255 while green and blue rise together toward
        /// white; from Red50 on, green and blue are near zero and red alone falls.
        /// </summary>
        public static Color IxdalinRed90 => Color.FromArgb(255, 217, 217);
        public static Color IxdalinRed85 => Color.FromArgb(255, 198, 198);
        public static Color IxdalinRed80 => Color.FromArgb(255, 178, 178);
        public static Color IxdalinRed75 => Color.FromArgb(255, 157, 157);
        public static Color IxdalinRed70 => Color.FromArgb(255, 135, 135);
        public static Color IxdalinRed65 => Color.FromArgb(255, 110, 111);
        public static Color IxdalinRed60 => Color.FromArgb(255, 81, 82);
        public static Color IxdalinRed55 => Color.FromArgb(255, 33, 36);
        public static Color IxdalinRed50 => Color.FromArgb(237, 0, 7);
        public static Color IxdalinRed45 => Color.FromArgb(213, 0, 5);
        public static Color IxdalinRed40 => Color.FromArgb(190, 0, 4);
        public static Color IxdalinRed35 => Color.FromArgb(168, 0, 3);
        public static Color IxdalinRed30 => Color.FromArgb(146, 0, 2);
        public static Color IxdalinRed25 => Color.FromArgb(125, 0, 2);
        public static Color IxdalinRed20 => Color.FromArgb(104, 0, 1);
        public static Color IxdalinRed15 => Color.FromArgb(84, 0, 1);
        public static Color IxdalinRed10 => Color.FromArgb(65, 0, 0);
        public static Color IxdalinRed05 => Color.FromArgb(45, 0, 0);
        //Ixdalin Red Colours ended

        //Ixdalin Blue Colours started
        public static Color IxdalinBlue95 => Color.FromArgb(232, 241, 255);
        /// <summary>
        /// The blue component stays at or near 255 through Blue65, where red drops to zero; below
        /// that step, green and blue fall together.
        /// </summary>
        public static Color IxdalinBlue90 => Color.FromArgb(209, 228, 255);
        public static Color IxdalinBlue85 => Color.FromArgb(184, 214, 255);
        public static Color IxdalinBlue80 => Color.FromArgb(157, 201, 255);
        public static Color IxdalinBlue75 => Color.FromArgb(126, 189, 255);
        public static Color IxdalinBlue70 => Color.FromArgb(86, 176, 255);
        public static Color IxdalinBlue65 => Color.FromArgb(0, 164, 253);
        public static Color IxdalinBlue60 => Color.FromArgb(0, 150, 232);
        public static Color IxdalinBlue55 => Color.FromArgb(0, 136, 212);
        public static Color IxdalinBlue50 => Color.FromArgb(0, 123, 192);
        public static Color IxdalinBlue45 => Color.FromArgb(0, 110, 173);
        public static Color IxdalinBlue40 => Color.FromArgb(0, 98, 154);
        public static Color IxdalinBlue35 => Color.FromArgb(0, 85, 135);
        public static Color IxdalinBlue30 => Color.FromArgb(0, 73, 117);
        public static Color IxdalinBlue25 => Color.FromArgb(0, 62, 100);
        public static Color IxdalinBlue20 => Color.FromArgb(0, 50, 83);
        public static Color IxdalinBlue15 => Color.FromArgb(0, 39, 66);
        public static Color IxdalinBlue10 => Color.FromArgb(0, 29, 51);
        /// <summary>
        /// Blue05, (0, 18, 34), is the darkest blue, and no theme role in this class refers to any
        /// 05 step.
        /// </summary>
        public static Color IxdalinBlue05 => Color.FromArgb(0, 18, 34);
        //Ixdalin Blue Colours ended
    }
}
