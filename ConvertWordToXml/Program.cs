/*
 * Starts the Windows Forms application with visual styles and runs ConvertForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace ConvertWordToXml
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ConvertForm());
        }
    }
}
