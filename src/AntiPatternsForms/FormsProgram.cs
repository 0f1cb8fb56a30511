using System;
using System.Windows.Forms;

namespace AntiPatternsCSharp
{
    /// <summary>
    /// Starts the main window, frmAntiPatterns.
    /// </summary>
    internal class FormsProgram
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new frmAntiPatterns());
        }
    }
}
