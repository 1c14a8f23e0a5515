/*
 * Checks how the button paints at rest, while hovered and while pressed, and which of its color
 * properties the designer writes out. xUnit builds a new test class instance for each test, so
 * every test gets its own form and button from the constructor, and the form is disposed
 * afterward. Colors are read by sampling fixed pixels, either from an off-screen render or from
 * the screen itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PauseButton.Tests
{
    // Reaches the protected mouse handlers that real input calls.
    class TestButton : PauseButton
    {
        public void Hover() { OnMouseEnter(EventArgs.Empty); }
        public void Unhover() { OnMouseLeave(EventArgs.Empty); }
        /// <summary>
        /// Point (50, 15) is the center of the 100 by 30 bounds, so the press lands inside the
        /// button.
        /// </summary>
        public void Down() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 50, 15, 0)); }
        public void Up() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 50, 15, 0)); }
    }

    public class PauseButtonTests : IDisposable
    {
        readonly Form form = new Form();
        readonly TestButton button = new TestButton();

        public PauseButtonTests() {
            button.SetBounds(0, 0, 100, 30);
            button.Text = "Pause";
            button.BackColor = Color.Blue;
            button.BorderColor = Color.Red;
            button.MouseOvertColor = Color.Lime;
            button.MouseDownColor = Color.Yellow;
            form.Controls.Add(button);
            form.Show();
            // Handles pending window messages so the shown form has painted before any test
            // samples pixels.
            Application.DoEvents();
        }

        public void Dispose() {
            form.Dispose();
        }

        Bitmap Drawn() {
            Bitmap bmp = new Bitmap(100, 30);
            // Renders the control through its own painting into memory, so the result doesn't
            // depend on what covers the window.
            button.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 30));
            return bmp;
        }

        Color Inside() {
            // The center pixel lies well inside the one-pixel border, so it shows only the fill
            // color.
            return Drawn().GetPixel(50, 15);
        }

        [Fact]
        public void DrawsBorderAndBackColorWithoutTextAndClipsRegionToItself() {
            Bitmap bmp = Drawn();
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            // The loops cover every pixel inside the border, x from 1 to 98 and y from 1 to 28.
            // Because all of them must be the fill color, the "Pause" text set in the constructor
            // must not be drawn.
            for (int x = 1; x < 99; x++) {
                for (int y = 1; y < 29; y++) {
                    Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(x, y).ToArgb());
                }
            }
            using (Graphics g = button.CreateGraphics()) {
                // The region's bounds must match the control's own 0,0,100,30 rectangle.
                Assert.Equal(new RectangleF(0, 0, 100, 30), button.Region.GetBounds(g));
            }
        }

        [Fact]
        public void ShowsHoverColorWhilePointerIsOver() {
            button.Hover();
            Assert.Equal(Color.Lime.ToArgb(), Inside().ToArgb());
            button.Unhover();
            Assert.Equal(Color.Blue.ToArgb(), Inside().ToArgb());
        }

        [Fact]
        public void ShowsPressedColorWhilePressedThenHoverColor() {
            button.Down();
            Assert.Equal(Color.Yellow.ToArgb(), Inside().ToArgb());
            button.Hover();
            // Entering the button while it is pressed must not replace the pressed color.
            Assert.Equal(Color.Yellow.ToArgb(), Inside().ToArgb());
            button.Up();
            // After release the pointer still counts as over the button, so the hover color
            // returns rather than the resting one.
            Assert.Equal(Color.Lime.ToArgb(), Inside().ToArgb());
        }

        [Fact]
        public void ColorSetOnShownControlShowsAtOnce() {
            button.Hover();
            Application.DoEvents();
            button.MouseOvertColor = Color.Cyan;
            button.BorderColor = Color.Magenta;
            Application.DoEvents();
            using (Bitmap screen = new Bitmap(100, 30)) {
                using (Graphics g = Graphics.FromImage(screen)) {
                    // Copies real screen pixels, so this checks that the visible window repainted
                    // after the property changes. The window must be on screen and uncovered.
                    g.CopyFromScreen(button.PointToScreen(Point.Empty), Point.Empty, screen.Size);
                }
                Assert.Equal(Color.Magenta.ToArgb(), screen.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Cyan.ToArgb(), screen.GetPixel(50, 15).ToArgb());
            }
        }

        [Fact]
        public void DesignerWritesEachColorThatDiffersFromTheStartingOne() {
            PauseButton fresh = new PauseButton();
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(fresh);
            // False here means a new button's value equals its starting value, so the designer
            // leaves the property out.
            Assert.False(props["BorderColor"].ShouldSerializeValue(fresh));
            Assert.False(props["MouseOvertColor"].ShouldSerializeValue(fresh));
            Assert.False(props["MouseDownColor"].ShouldSerializeValue(fresh));
            fresh.BorderColor = Color.Red;
            fresh.MouseOvertColor = Color.Pink;
            fresh.MouseDownColor = Color.DarkRed;
            Assert.True(props["BorderColor"].ShouldSerializeValue(fresh));
            Assert.True(props["MouseOvertColor"].ShouldSerializeValue(fresh));
            Assert.True(props["MouseDownColor"].ShouldSerializeValue(fresh));
        }
    }
}
