using System;
using System.Windows.Forms;

namespace PSTConverterWizard
{
    static class Program
    {
        /// <summary>
        /// The main entry point: runs the wizard window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            MainWindow window = new MainWindow();
            window.Shown += delegate { StackAsOrdered(window); };
            Application.Run(window);
        }

        /// <summary>
        /// Mono's X11 windows do not always stack as the controls are ordered (the docked panel of
        /// step 1 covers the buttons in front of it), so each control's children are brought to
        /// the front once more, from the back to the front, as Windows stacks them.
        /// </summary>
        static void StackAsOrdered(Control parent)
        {
            Control[] children = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(children, 0);
            for (int i = children.Length - 1; i >= 0; i--)
            {
                children[i].BringToFront();
                StackAsOrdered(children[i]);
            }
        }
    }
}
