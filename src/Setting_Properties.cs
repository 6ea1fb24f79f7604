using System.IO.Ports;

namespace FenraVex
{
    /// <summary>
    /// Serial port properties handed to frmSettings when it opens.
    /// </summary>
    public class Setting_Properties
    {
        /// <summary>
        /// Holds the port box item as Confirm saves it, such as "COM3: USB Serial Port", not only
        /// the name.
        /// </summary>
        public string SelectedPort { get; set; }
        public int SelectedBaudRate { get; set; }
        public int SelectedDataBits { get; set; }
        public Parity SelectedParity { get; set; }
        public StopBits SelectedStopBits { get; set; }
        public Handshake SelectedFlowControl { get; set; }
        public bool SelectedApostrophe { get; set; }
    }
}
