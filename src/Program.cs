/*
 * Opens the eg.loozap.com settings dialog modally for a new session with default settings, then
 * returns.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            var session = new AppSession("EgLoozapCom", "eg.loozap.com", new AppSettings());
            new FrmEgLoozapComSetting(session).ShowDialog();
        }
    }
}
