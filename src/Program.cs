/*
 * Starts the message loop on one frmSettings window, seeded with a Setting_Properties copy of the
 * seven saved user settings; Application.Run returns once that window closes.
 */
using System;
using System.Windows.Forms;

namespace FenraVex
{
    static class Program
    {
        /// <summary>
        /// Opens the serial port settings with the saved user settings.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var settings = Properties.Settings.Default;
            // Each saved value is read once, before the form is constructed, from the shared
            // Default instance.
            Application.Run(new frmSettings(new Setting_Properties
            {
                SelectedPort = settings.SelectedPort,
                SelectedBaudRate = settings.SelectedBaudRate,
                SelectedDataBits = settings.SelectedDataBits,
                SelectedParity = settings.SelectedParity,
                SelectedStopBits = settings.SelectedStopBits,
                SelectedFlowControl = settings.SelectedFlowControl,
                SelectedApostrophe = settings.SelectedApostrophe
            }));
        }
    }
}
