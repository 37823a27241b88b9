/*
 * Turns on visual styles, then runs the maintenance window FormWartung until it closes.
 */
using System;
using System.Windows.Forms;

namespace BayernFlora
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Wartung.FormWartung());
        }
    }
}
