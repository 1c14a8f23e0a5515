/*
 * A WinForms Button subclass that paints itself as a filled rectangle with an outline, choosing
 * the fill colour from the mouse state. The mouse overrides set two flags and call Invalidate.
 * OnPaint then calls DrawButton, which picks the colour, builds the outline with GetPath, fills
 * and strokes it, and sets the control's Region to that path. The three colour properties repaint
 * the button only once its handle exists and it is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PauseButton
{
    public partial class PauseButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// These flags are written only by the mouse overrides below and read only in DrawButton.
        /// </summary>
        bool isMouseOver = false;
        bool isMouseDown = false;

        public PauseButton() {
            InitializeComponent();
        }

        /// <summary>
        /// 境界の色
        /// </summary>
        Color borderColor = SystemColors.HotTrack;
        [Category("Star Button")]
        [Description("境界の色")]
        [DefaultValue(typeof(Color), "HotTrack")]
        /// <summary>
        /// 境界の色 を取得/設定 します。
        /// </summary>
        public Color BorderColor {
            get {
                return borderColor;
            }
            set {
                borderColor = value;
                // Before the handle exists or while the button is hidden there is nothing to
                // redraw, so the new colour is simply used on the next paint.
                if (this.IsHandleCreated && this.Visible) {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Mouse が上に来たときの色
        /// </summary>
        Color mouseOvertColor = SystemColors.ActiveCaption;
        [DefaultValue(typeof(Color), "ActiveCaption")]
        [Category("Star Button")]
        [Description("Mouse が上に来たときの色")]
        /// <summary>
        /// Mouse が上に来たときの色 を 取得/設定 します。
        /// </summary>
        public Color MouseOvertColor {
            get {
                return mouseOvertColor;
            }
            set {
                mouseOvertColor = value;
                if (this.IsHandleCreated && this.Visible) {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// マウスが押されたときの色
        /// </summary>
        Color mouseDownColor = Color.GreenYellow;
        [Description("マウスが押されたときの色")]
        [Category("Star Button")]
        [DefaultValue(typeof(Color), "GreenYellow")]
        /// <summary>
        /// マウスが押されたときの色 を 取得/設定 します。
        /// </summary>
        public Color MouseDownColor {
            get {
                return mouseDownColor;
            }
            set {
                mouseDownColor = value;
                if (this.IsHandleCreated && this.Visible) {
                    this.Invalidate();
                }
            }
        }
        protected void DrawButton(Graphics gr) {
            Color colinner = this.BackColor;
            // The order of these checks sets precedence: pressed beats hover, and hover beats
            // BackColor. A press while the pointer is over the button therefore shows
            // MouseDownColor.
            if (isMouseOver == true) {
                colinner = mouseOvertColor;
            }
            if (isMouseDown == true) {
                colinner = mouseDownColor;
            }

            GraphicsPath pth = GetPath();
            Brush br = new SolidBrush(colinner);
            gr.FillPath(br, pth);
            Pen pen = new Pen(borderColor);
            gr.DrawPath(pen, pth);

            // The Region is replaced on every paint, so the control's shape always follows the
            // current path.
            this.Region = new Region(pth);
            // The brush, pen and path are created fresh on each paint and released here once
            // drawing and the Region are done.
            br.Dispose();
            pen.Dispose();
            pth.Dispose();
        }



        protected GraphicsPath GetPath() {
            GraphicsPath pth = new GraphicsPath();
            // The corners run clockwise from the top-left and use Width and Height directly. For a
            // 75 by 23 button they are (0,0), (75,0), (75,23) and (0,23).
            Point[] points = new Point[] {
                new Point(0 , 0),
                new Point(this.Width , 0),
                new Point(this.Width , this.Height),
                new Point( 0 , this.Height),
            };

            pth.FillMode = FillMode.Winding;
            // Each corner is joined to the next, and the last corner back to the first, giving
            // four edges.
            for (int i = 0; i < points.Length; i++) {
                if (i < points.Length - 1) pth.AddLine(points[i], points[i + 1]);
                else pth.AddLine(points[i], points[0]);
            }
            pth.CloseFigure();

            return pth;
        }
        /// <summary>
        /// The base painting is not called, so only the filled path and its outline are drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe) {
            DrawButton(pe.Graphics);
        }
        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);

            isMouseOver = true;
            this.Invalidate();

        }
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            isMouseOver = false;
            this.Invalidate();

        }
        /// <summary>
        /// Releasing the button clears the pressed colour, so the next paint falls back to the
        /// hover colour or BackColor.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);

            isMouseDown = false;
            this.Invalidate();

        }
        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);

            isMouseDown = true;
            this.Invalidate();

        }

        /// <summary>
        /// The designer container is released before the base Button disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
