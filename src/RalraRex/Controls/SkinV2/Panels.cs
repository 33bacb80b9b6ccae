using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalraRex.Controls.SkinV2
{
    /// <summary>A double-buffered table layout; DrawLines draws the cell borders.</summary>
    public class FastTableLayoutPanel : TableLayoutPanel
    {
        public FastTableLayoutPanel()
        {
            DoubleBuffered = true;
        }

        public FastTableLayoutPanel(IContainer container) : this()
        {
            container.Add(this);
        }

        public bool DrawLines
        {
            get { return CellBorderStyle != TableLayoutPanelCellBorderStyle.None; }
            set { CellBorderStyle = value ? TableLayoutPanelCellBorderStyle.Single : TableLayoutPanelCellBorderStyle.None; }
        }
    }

    /// <summary>A double-buffered panel.</summary>
    public class FastPanel : System.Windows.Forms.Panel
    {
        public FastPanel()
        {
            DoubleBuffered = true;
        }

        public FastPanel(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    /// <summary>The skin's base for panels that lay out their own controls.</summary>
    public class Panel : UserControl
    {
        public Panel()
        {
            DoubleBuffered = true;
            BackColor = Color.Transparent;
        }
    }

    /// <summary>A text box inside a light border; Enter in the box raises enterKeyPressed.</summary>
    public class TextBoxContainer : UserControl
    {
        public TextBox textBox;

        public event System.EventHandler enterKeyPressed;

        public TextBoxContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            textBox = new TextBox { BorderStyle = BorderStyle.None };
            textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    if (enterKeyPressed != null)
                        enterKeyPressed(this, System.EventArgs.Empty);
                }
            };
            Controls.Add(textBox);
            Padding = new Padding(8);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            textBox.Width = Width - Padding.Horizontal;
            textBox.Location = new Point(Padding.Left, (Height - textBox.Height) / 2);
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(1, 1, Width - 3, Height - 3);
            using (System.Drawing.Drawing2D.GraphicsPath path = Button.roundedRectangle(box, 3))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (SolidBrush fill = new SolidBrush(textBox.BackColor))
                    e.Graphics.FillPath(fill, path);
                using (Pen pen = new Pen(textBox.Focused ? Color.FromArgb(120, 150, 190) : Color.FromArgb(190, 196, 202)))
                    e.Graphics.DrawPath(pen, path);
            }
        }
    }

    /// <summary>The mark shown beside a field whose value is not valid (its BackgroundImage).</summary>
    public class ValidationArrow : Control
    {
        public ValidationArrow()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
