using System;
using System.Windows.Forms;

namespace PSTConverterWizard.Tests
{
    /// <summary>
    /// The child of the close test: shows the wizard, prints its day folder, and closes it
    /// answering Yes, which ends this process.
    /// </summary>
    public static class CloseProgram
    {
        public static void Main(string[] args)
        {
            var wizard = new Wizard(text => DialogResult.Yes);
            Console.WriteLine(wizard.DayFolder);
            Console.Out.Flush();
            wizard.Window.Close();
        }
    }
}
