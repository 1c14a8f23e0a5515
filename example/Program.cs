/*
 * Shows a window with one button whose border, hover and pressed colors are set here; each click
 * flips the window title between Running and Paused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main() {
            Form form = new Form();
            form.Text = "Running";
            PauseButton.PauseButton button = new PauseButton.PauseButton();
            button.SetBounds(20, 20, 100, 30);
            button.BackColor = Color.SteelBlue;
            button.BorderColor = Color.Navy;
            button.MouseOvertColor = Color.LightSkyBlue;
            button.MouseDownColor = Color.Orange;
            button.Click += (sender, e) => {
                // Any title other than exactly "Running" becomes "Running".
                form.Text = form.Text == "Running" ? "Paused" : "Running";
            };
            form.Controls.Add(button);
            // Blocks, pumping messages, until the window closes.
            Application.Run(form);
        }
    }
}
