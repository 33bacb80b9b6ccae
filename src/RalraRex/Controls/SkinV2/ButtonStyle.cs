using System.Drawing;

namespace RalraRex.Controls.SkinV2
{
    /// <summary>The colours a Button paints with. An empty style (all colours empty) paints no
    /// background.</summary>
    public class ButtonStyle
    {
        public ButtonStyle() { }

        public ButtonStyle(Color topColor, Color bottomColor, Color borderColor, Color hoverBorderColor,
                           Color highlightColor, Color textShadowColor, Color hoverTopColor)
        {
            this.topColor = topColor;
            this.bottomColor = bottomColor;
            this.borderColor = borderColor;
            this.hoverBorderColor = hoverBorderColor;
            this.highlightColor = highlightColor;
            this.textShadowColor = textShadowColor;
            this.hoverTopColor = hoverTopColor;
        }

        /// <summary>The background's gradient, top to bottom.</summary>
        public Color topColor { get; set; }
        public Color bottomColor { get; set; }
        public Color borderColor { get; set; }
        public Color hoverBorderColor { get; set; }
        /// <summary>A one-pixel line just inside the top of the border.</summary>
        public Color highlightColor { get; set; }
        public Color textShadowColor { get; set; }
        /// <summary>The gradient's top colour while the mouse is over the button.</summary>
        public Color hoverTopColor { get; set; }
    }

    public static class ButtonStyleFactory
    {
        public enum ButtonStyles
        {
            DefaultStyle,
            Green,
            GreenBigSolidButton,
            Blue,
            BlueText,
            style1
        }

        public static ButtonStyle getButtonStyle(ButtonStyles style)
        {
            switch (style)
            {
                case ButtonStyles.Green:
                    return new ButtonStyle(Color.FromArgb(142, 201, 76), Color.FromArgb(96, 163, 41), Color.FromArgb(83, 143, 36),
                                           Color.FromArgb(62, 112, 24), Color.FromArgb(120, 255, 255, 255), Color.FromArgb(70, 0, 0, 0), Color.FromArgb(164, 216, 101));
                case ButtonStyles.GreenBigSolidButton:
                    return new ButtonStyle(Color.FromArgb(95, 178, 52), Color.FromArgb(95, 178, 52), Color.FromArgb(80, 155, 42),
                                           Color.FromArgb(62, 125, 30), Color.Empty, Color.FromArgb(60, 0, 0, 0), Color.FromArgb(112, 196, 68));
                case ButtonStyles.Blue:
                    return new ButtonStyle(Color.FromArgb(74, 144, 217), Color.FromArgb(38, 103, 182), Color.FromArgb(31, 87, 158),
                                           Color.FromArgb(22, 66, 122), Color.FromArgb(110, 255, 255, 255), Color.FromArgb(70, 0, 0, 0), Color.FromArgb(96, 163, 230));
                case ButtonStyles.BlueText:
                    return new ButtonStyle(Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty);
                case ButtonStyles.style1:
                    return new ButtonStyle(Color.FromArgb(240, 128, 36), Color.FromArgb(214, 92, 14), Color.FromArgb(190, 80, 10),
                                           Color.FromArgb(150, 62, 6), Color.FromArgb(110, 255, 255, 255), Color.FromArgb(60, 0, 0, 0), Color.FromArgb(250, 152, 66));
                default:
                    return new ButtonStyle(Color.FromArgb(250, 250, 250), Color.FromArgb(222, 222, 222), Color.FromArgb(180, 180, 180),
                                           Color.FromArgb(140, 140, 140), Color.FromArgb(200, 255, 255, 255), Color.Empty, Color.White);
            }
        }
    }
}
