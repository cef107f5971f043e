/*
 * Turns on visual styles and runs the Statika main form on a single-threaded apartment thread
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace Statika
{
    //Spusteni aplikace
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Statika());
        }
    }
}
