/*
 * Draws a custom border for a Windows Forms panel on each Paint: the Paint handler calls
 * DrawBorder, which fills the background and draws the outline chosen by border_style. The rounded
 * style is delegated to DrawRoundRectangle. Colour, style and thickness are plain fields set
 * through properties, and the setters do not invalidate, so a change shows at the next repaint.
 * ClientSizeChanged forces that repaint when the panel resizes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WITH.Control
{
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class PanelControl : System.Windows.Forms.Panel
    {
        private LabelBorderStyle border_style;
        private Color border_color;
        /// <summary>
        /// Only the RoundRectangle style reads this; it sets how many 1-pixel lines are stacked on
        /// each straight edge.
        /// </summary>
        private int Thick = 1;

        public PanelControl()
            : base()
        {
            border_style = LabelBorderStyle.Box;
            border_color = Color.Black;
            // Transparent by default, so the fills in DrawBorder add no colour unless BackColor is
            // changed.
            this.BackColor = Color.Transparent;
            this.InitializeComponent();
        }

        [Description("Sets Border Thickness")]
        public int _Thick
        {
            set
            {
                this.Thick = value;
            }
            get
            {
                return this.Thick;
            }
        }
        
        [Description("Sets Border Style")]
        public LabelBorderStyle _PanelBorderStyle
        {
            set
            {
                this.border_style = value;
            }
            get
            {
                return this.border_style;
            }
        }

        [Description("Sets Border Color")]
        public Color _BorderColor
        {
            set
            {
                this.border_color = value;
            }
            get
            {
                return this.border_color;
            }
        }

        private void NXPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            this.DrawBorder(g);
        }

        private void DrawBorder(Graphics g)
        {
            // The pen is always 1 pixel wide; Thick does not widen it.
            Pen p = new Pen(this.border_color);
            Brush back = new SolidBrush(BackColor);
            switch (this.border_style)
            {
                case LabelBorderStyle.None:
                    g.FillRectangle(back, 0, 0, this.Width, this.Height);
                    break;
                case LabelBorderStyle.Top:
                    // Top fills the whole panel with a vertical gradient from white at the top to
                    // the given colour at the bottom. It then draws rows 0 and 1, giving a
                    // two-pixel top line regardless of Thick.
                    LinearGradientBrush gr = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.White, Color.FromArgb(221, 217, 207));
                    g.FillRectangle(gr, 0, 0, Width, Height);
                    gr.Dispose();
                    g.DrawLine(p, new Point(0, 0), new Point(Width - 1, 0));
                    g.DrawLine(p, new Point(0, 1), new Point(Width - 1, 1));
                    break;
                case LabelBorderStyle.Box:
                    g.FillRectangle(back, 0, 0, this.Width, this.Height);
                    // Width - 1 and Height - 1 keep the right and bottom pixels of the 1-pixel
                    // outline inside the client area; Width and Height would push them just off
                    // the panel.
                    g.DrawRectangle(p, new Rectangle(0, 0, Width - 1, Height - 1));
                    break;
                case LabelBorderStyle.RoundRectangle:
                    g.FillRectangle(back, 0, 0, this.Width, this.Height);
                    Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
                    Size size = new Size(6, 6);                    
                    this.DrawRoundRectangle(g, p, rect, size);
                    break;
            }
            // A style outside the four cases draws nothing, but both objects are still disposed.
            p.Dispose();
            back.Dispose();
        }

        /// <summary>
        /// Builds one closed path in which each straight edge is added Thick times, shifted one
        /// pixel inward per copy, with a quarter arc of size at each corner. Edges stop size/6
        /// pixels short of the corners, so a size of 6 gives 1 pixel. With Thick 2, the top edge
        /// lines sit at rect.Top and rect.Top + 1, from rect.Left + 1 to rect.Right - 1. The path
        /// is filled with BackColor and then outlined with the pen.
        /// </summary>
        private void DrawRoundRectangle(Graphics g, Pen pen, Rectangle rect, Size size)
        {
            int iThick = this.Thick;

            GraphicsPath path = new GraphicsPath();

            path.StartFigure();
            for (int i = 0; i < iThick; i++) path.AddLine(rect.Left + size.Width / 6, rect.Top + i, rect.Right - size.Width / 6, rect.Top + i);

            path.AddArc((rect.Right - size.Width), rect.Top, size.Width, size.Height, 270, 90);
            for (int i = 0; i < iThick; i++) path.AddLine(rect.Right - i, rect.Top + size.Height / 6, rect.Right - i, rect.Bottom - size.Height / 6);

            path.AddArc((rect.Right - size.Width), (rect.Bottom - size.Height), size.Width, size.Height, 0, 90);
            for (int i = 0; i < iThick; i++) path.AddLine(rect.Right - size.Width / 6, rect.Bottom - i, rect.Left + size.Width / 6, rect.Bottom - i);

            path.AddArc(rect.Left, (rect.Bottom - size.Height), size.Width, size.Height, 90, 90);
            for (int i=0;i<iThick;i++)  path.AddLine(rect.Left + i, rect.Bottom - size.Height / 6, rect.Left + i, rect.Top + size.Height / 6);

            path.AddArc(rect.Left, rect.Top, size.Width, size.Height, 180, 90);
            path.CloseFigure();

            Brush fill = new SolidBrush(this.BackColor);
            g.FillPath(fill, path);
            g.DrawPath(pen, path);
            fill.Dispose();
            path.Dispose();
        }

        private void NXPanel_SizeChanged(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Repaints the whole panel on resize so the border follows the new edges.
        /// </summary>
        private void PanelControl_ClientSizeChanged(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        #region Protected_Function
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSizeChanged+=new System.EventHandler(this.PanelControl_ClientSizeChanged);
            this.Paint+=new PaintEventHandler(this.NXPanel_Paint);
            this.ResumeLayout(false);
        }
	    #endregion
    }
}
