/*
 * Shows a progress caption over a bar, both at fixed positions. Updates from other threads are
 * routed onto the control's own thread before any child control is touched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalraRex.Controls.SkinV2;

namespace RalraRex.V2.Panels
{
    /// <summary>A caption over a progress bar. setProgress may be called from any thread.</summary>
    public class ProgressPanel : UserControl
    {
        private readonly ShadowLabel _caption;
        private readonly ProgressBar _bar;

        public ProgressPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _caption = new ShadowLabel
            {
                autoSize = true, drawShadow = true, antiAlias = true, BackColor = Color.Transparent,
                Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(60, 75, 92), Location = new Point(20, 40)
            };
            _bar = new ProgressBar { Minimum = 0, Maximum = 100, Location = new Point(20, 70), Size = new Size(400, 22) };
            Controls.Add(_caption);
            Controls.Add(_bar);
            Size = new Size(440, 130);
        }

        public void setProgress(string description, float percent)
        {
            if (InvokeRequired)
            {
                // Posted asynchronously to the UI thread, so the caller does not wait; the update
                // runs later with the same arguments.
                BeginInvoke((MethodInvoker)delegate { setProgress(description, percent); });
                return;
            }
            _caption.text = description;
            // percent is a fraction: 0.456 × 100 = 45.6, which rounds to 46. Values below 0 or
            // above 1 are clamped to 0 and 100.
            _bar.Value = Math.Max(0, Math.Min(100, (int)Math.Round(percent * 100)));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The bar keeps a 20-pixel margin on each side, so a width of 440 gives 400, but it is
            // never narrower than 100.
            _bar.Width = Math.Max(100, Width - 40);
        }
    }
}
