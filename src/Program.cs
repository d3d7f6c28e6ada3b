using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalveZo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            JalveZo form = new JalveZo();
            if (Type.GetType("Mono.Runtime") != null)
            {
                TransparentTextWhite(form);
            }
            Application.Run(form);
        }

        /// <summary>
        /// Windows draws text in Color.Transparent white, as GDI has no alpha; Mono leaves it unseen.
        /// Under Mono such text is drawn white, now and whenever the code sets it again.
        /// </summary>
        private static void TransparentTextWhite(Control control)
        {
            EventHandler white = (sender, e) =>
            {
                if (control.ForeColor == Color.Transparent)
                {
                    control.ForeColor = Color.White;
                }
            };
            control.ForeColorChanged += white;
            white(control, EventArgs.Empty);
            foreach (Control child in control.Controls)
            {
                TransparentTextWhite(child);
            }
        }
    }
}
