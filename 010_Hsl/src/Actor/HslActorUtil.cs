namespace Hsl.Actor
{
    public static class HslActorUtil
    {
        //	Hsl 논리 유닛 / 센티미터
        public static double LogicalToCm(double logical)
        { return logical * 2.5396825 / m_dUserDPI; }
        public static double CmToLogical(double cm)
        { return cm * m_dUserDPI / 2.5396825; }

        // Hsl 논리 유닛 / 밀리미터
        public static double LogicalToMm(double logical)
        { return logical * 25.396825 / m_dUserDPI; }
        public static double MmToLogical(double mm)
        { return mm * m_dUserDPI / 25.396825; }

        /// <summary>
        /// Logical units per inch that all four conversions divide by or multiply by. Changing it
        /// changes the results of every conversion.
        /// </summary>
        private static double m_dUserDPI = 914400.0;

        /// <summary>
        /// Plain int constants, not enums, so the values can be stored and compared as raw numbers.
        /// </summary>
        public class BRUSH_TYPE
        {
            public const int Empty = 0;			// Empty는 Solid(TransParent)로 사용
            public const int Solid = 1;			// MsoFillSolid
            public const int Gradient = 2;			// MsoFillGradient
            public const int Image = 3;			// MsoFillPicture
            public const int Hatch = 4;			// MsoFillPatterned
            public const int Group = 5;			// MsoFillGroup
            public const int Background = 6;			// MsoFillBackground
        }

        public class GRADIENT_STYLE
        {
            public const int Linear = 0;			// msoGradientHorizontal, msoGradientVertical, msoGradientDiagonalUp, msoGradientDiagonalDown
            public const int Radial = 1;			// msoGradientFromCenter
            public const int Rectangular = 2;	// msoGradientFromCorner, msoGradientFromTitle
        }

        // 펜타입
        public class PEN_TYPE
        {
            public const int Empty = 0;  // msoLineNone의 경우
            public const int Solid = 1;  // MsoLinePresetGradientType enum - msoLineSolid
            public const int Gradient = 2;  // MsoColorType enum - msoPresetGradientType
        }

        #region Align, TextFit, GradientTarget

        public class HAlign
        {
            public const int AlignmentLeft = 0;
            public const int AlignmentCenter = 1;
            public const int AlignmentRight = 2;
            public const int AlignmentBoth = 3;
            public const int AlignmentDistribution = 4;
        }

        public class VAlign
        {
            public const int AlignmentTop = 0;
            public const int AlignmentMid = 1;
            public const int AlignmentBottom = 2;
        }

        public class FitTextType
        {
            public const int FitTextTypeNoAutoFit = 0; // msoAutoSizeNone 텍스트가 오른쪽이나 도형의 아래쪽으로 나가는 것을 허용한다.
            public const int FitTextTypeOverflow = 1; // msoAutoSizeShapeToFitText() 텍스트가 개체의 너비, 높이에 맞춰지도록 크기 조정함.
            public const int FitTextTypeAutoFit = 2; // msoAutoSizeTextToFitShape() 개제 크기 조정. clip
        }

        public class GradientTarget
        {
            public const int ShapeSurface = 0;
            public const int ShapeLine = 1;
            public const int SlideBackground = 2;
        }

        #endregion
    }
}
