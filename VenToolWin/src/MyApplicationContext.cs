/*
 * Writes a finish message to the error log when the application exits, through a handler the
 * constructor subscribes.
 */
using System;
using System.Windows.Forms;

namespace VenToolWin
{
    class MyApplicationContext : ApplicationContext
    {
        public MyApplicationContext()
        {
            Application.ApplicationExit += new EventHandler(this.OnApplicationExit);
        }
        private void OnApplicationExit(object sender, EventArgs e)
        {
            Logger.WriteToErrorLog("Application finished ");
        }
    }
}
