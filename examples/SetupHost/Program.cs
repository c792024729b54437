// Example: does the host program's part for the setup dialog, which opens it and runs it until
// it is closed. The dialog closes itself when it finds no data path.
using System;
using System.Windows.Forms;
using MPPlugin;

namespace SetupHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new MPD_Setup());
        }
    }
}
