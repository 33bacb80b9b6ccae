/*
 * Builds the wizard header from fixed child controls and places them by hand in OnLayout rather
 * than by docking, so each layout pass repositions the labels. The title and caption are
 * auto-sized ShadowLabels, so the caption's position follows the title's current height.
 */
using System.Drawing;
using System.Windows.Forms;
using RalraRex.Controls.SkinV2;

namespace RalraRex.V2
{
    /// <summary>The wizard's header: the brand's logo on the left, the title and caption beside
    /// it, and the language selector at the top right (hidden unless the wizard shows it).</summary>
    public class Header : UserControl
    {
        public PictureBox logoBox;
        public ShadowLabel titleLabel;
        public ShadowLabel captionLabel;
        public LanguagePopupSelector languagePopupSelector;

        public Header()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            // Zoom scales the logo to fit 150 by 60 while keeping its aspect ratio.
            logoBox = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(150, 60), Location = new Point(12, 20), BackColor = Color.Transparent };
            titleLabel = new ShadowLabel
            {
                autoSize = true, drawShadow = true, antiAlias = true, BackColor = Color.Transparent,
                Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(48, 59, 69), textAlignment = ContentAlignment.MiddleLeft
            };
            captionLabel = new ShadowLabel
            {
                autoSize = true, drawShadow = true, antiAlias = true, BackColor = Color.Transparent,
                Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(108, 108, 108), textAlignment = ContentAlignment.MiddleLeft
            };
            languagePopupSelector = new LanguagePopupSelector { Visible = false, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Controls.Add(logoBox);
            Controls.Add(titleLabel);
            Controls.Add(captionLabel);
            Controls.Add(languagePopupSelector);
            // The header never gets smaller than 574 by 100, and it starts at that size.
            MinimumSize = new Size(574, 100);
            Size = MinimumSize;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // With the logo visible, the text starts 16 pixels right of it: 12 + 150 + 16 = 178.
            // Without the logo, it starts at 20.
            int left = logoBox.Visible ? logoBox.Right + 16 : 20;
            titleLabel.Location = new Point(left, 28);
            // The caption sits 6 pixels under the title's bottom, which moves whenever the title's
            // text or font changes its auto-size.
            captionLabel.Location = new Point(left, titleLabel.Bottom + 6);
            // Placed 8 pixels from the right edge and 6 from the top. The right anchor also keeps
            // it right-aligned when the header resizes.
            languagePopupSelector.Location = new Point(Width - languagePopupSelector.Width - 8, 6);
        }
    }
}
