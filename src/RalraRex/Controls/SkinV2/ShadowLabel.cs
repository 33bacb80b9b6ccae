/*
 * Draws a text label entirely in its own paint handler. The text, its measured size and the font
 * it is drawn with all come from drawFont, which either returns the control's Font or tries
 * shrinking font sizes against scaledTextBoundary. textSize measures with that same font, so the
 * size autoSize sets matches what OnPaint draws. Setting text, autoSize or the Font re-runs
 * fitSize, so an auto-sized label follows its content. A font made by drawFont belongs to its
 * caller, which disposes it when done; the control's own Font is never disposed here.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace RalraRex.Controls.SkinV2
{
    /// <summary>A label that paints its text in ForeColor, with a light shadow below it when
    /// drawShadow and a vertical gradient to gradientColor when useGradient. With autoSize it takes
    /// the size of its text; with scaleText it picks the largest font size between scaleTextMinSize
    /// and scaleTextMaxSize at which the text fits scaledTextBoundary.</summary>
    public class ShadowLabel : Control
    {
        private string _text = "";
        private bool _autoSize;

        public ShadowLabel()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint, and double
            // buffering keeps it from flickering. ResizeRedraw repaints on every resize, because
            // both the alignment and the gradient depend on the control's size.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            textAlignment = ContentAlignment.MiddleLeft;
        }

        public string text
        {
            get { return _text; }
            // Text is set as well so the inherited Control.Text matches, and fitSize runs before
            // Invalidate so the repaint uses the new size.
            set { _text = value; Text = _text; fitSize(); Invalidate(); }
        }

        public ContentAlignment textAlignment { get; set; }

        public bool autoSize
        {
            get { return _autoSize; }
            set { _autoSize = value; fitSize(); }
        }

        public bool antiAlias { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; }
        public bool drawShadow { get; set; }
        public bool useGradient { get; set; }
        public Color gradientColor { get; set; }
        public bool scaleText { get; set; }
        public float scaleTextMinSize { get; set; }
        public float scaleTextMaxSize { get; set; }
        public Size scaledTextBoundary { get; set; }

        /// <summary>The font the text is drawn with, after scaling.</summary>
        private Font drawFont()
        {
            // Scaling applies only when it is on, the maximum is positive and the boundary is not
            // empty. Otherwise the control's own Font is returned, which callers must not dispose.
            if (!scaleText || scaleTextMaxSize <= 0 || scaledTextBoundary.IsEmpty)
                return Font;
            // Steps down by 0.5 from the maximum and stops above the minimum: with max 12 and min
            // 8 it tries 12, 11.5 and so on down to 8.5. It returns the first size whose measured
            // text fits both the width and the height of the boundary.
            for (float size = scaleTextMaxSize; size > Math.Max(1F, scaleTextMinSize); size -= 0.5F)
            {
                Font font = new Font(Font.FontFamily, size, Font.Style, Font.Unit);
                Size measured = TextRenderer.MeasureText(_text, font);
                if (measured.Width <= scaledTextBoundary.Width && measured.Height <= scaledTextBoundary.Height)
                    return font;
                // A candidate that does not fit is disposed before the next smaller size is tried.
                font.Dispose();
            }
            // When no tried size fits, a font at the minimum size (at least 1) is returned without
            // measuring it, whether or not the text fits at that size.
            return new Font(Font.FontFamily, Math.Max(1F, scaleTextMinSize), Font.Style, Font.Unit);
        }

        private Size textSize()
        {
            Font font = drawFont();
            // Empty text is measured as a single space, so an auto-sized empty label keeps one
            // line's height instead of collapsing.
            Size size = TextRenderer.MeasureText(_text.Length == 0 ? " " : _text, font);
            // Only a font made by drawFont is disposed; the control's Font is still in use.
            if (font != Font)
                font.Dispose();
            // One extra pixel on each axis leaves room for the shadow's 1-pixel offset, and the
            // padding is added on both axes.
            return new Size(size.Width + (drawShadow ? 1 : 0) + Padding.Horizontal, size.Height + (drawShadow ? 1 : 0) + Padding.Vertical);
        }

        private void fitSize()
        {
            if (_autoSize)
                Size = textSize();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // proposedSize is ignored: the preferred size is always the text's size, the same size
            // autoSize would set.
            return textSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // A new font changes the measured text, so an auto-sized label resizes.
            fitSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TextRenderingHint = antiAlias ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
            Font font = drawFont();
            using (StringFormat format = new StringFormat { FormatFlags = StringFormatFlags.NoWrap })
            {
                // ContentAlignment values are bit flags laid out in rows: Top is 0x1, 0x2, 0x4,
                // Middle is 0x10, 0x20, 0x40 and Bottom is 0x100, 0x200, 0x400. So 0x444 picks the
                // Right column, 0x222 picks the Center column, and the size of the value gives the
                // row. For example, MiddleRight (0x40) becomes Far horizontally and Center
                // vertically.
                int a = (int)textAlignment;
                format.Alignment = (a & 0x444) != 0 ? StringAlignment.Far : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
                format.LineAlignment = a >= 0x100 ? StringAlignment.Far : a >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
                // The layout rectangle is inset by the padding. With a shadow it is also one pixel
                // smaller on the right and bottom, so the shadow drawn at +1,+1 stays inside the
                // control.
                RectangleF rect = new RectangleF(Padding.Left, Padding.Top, Width - Padding.Horizontal - (drawShadow ? 1 : 0), Height - Padding.Vertical - (drawShadow ? 1 : 0));
                if (drawShadow)
                    using (SolidBrush shadow = new SolidBrush(Color.FromArgb(160, Color.White)))
                        g.DrawString(_text, font, shadow, new RectangleF(rect.X + 1, rect.Y + 1, rect.Width, rect.Height), format);
                // A disabled label ignores ForeColor and uses the system grey text colour, and any
                // gradient then starts from that grey.
                Color fore = Enabled ? ForeColor : SystemColors.GrayText;
                // The gradient spans the whole control height, not just the text. The Height > 0
                // test and a width of at least 1 keep LinearGradientBrush from getting an empty
                // rectangle, which it rejects.
                using (Brush brush = useGradient && Height > 0
                       ? (Brush)new LinearGradientBrush(new Rectangle(0, 0, Math.Max(1, Width), Height), fore, gradientColor, LinearGradientMode.Vertical)
                       : new SolidBrush(fore))
                    g.DrawString(_text, font, brush, rect, format);
            }
            if (font != Font)
                font.Dispose();
        }
    }
}
