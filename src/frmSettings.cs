/*
 * Shows a settings dialog for a serial connection. It lists the machine's serial ports through a
 * WMI query and fills the other combo boxes with fixed or enum-derived choices. It then preselects
 * the values handed to the constructor. On Confirm it parses the selections back into the
 * Selected* properties, copies them into the user-scoped application settings, saves them and
 * closes with DialogResult.OK. The constructor must run before Load, because frmSettings_Load
 * reads the Selected* values to choose initial items. Confirm stays disabled until
 * portComboBox_TextChanged sees a selected port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace FenraVex
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// After Confirm this holds the whole display item, such as "COM3: USB Serial Device", not
        /// just "COM3". Load compares only the part before ':', so either form preselects the same
        /// port.
        /// </summary>
        public string SelectedPort { get; private set; }
        public int SelectedBaudRate { get; private set; }
        public int SelectedDataBits { get; private set; }
        public Parity SelectedParity { get; private set; }
        public StopBits SelectedStopBits { get; private set; }
        public Handshake SelectedFlowControl { get; private set; }
        public bool SelectedApostrophe { get; private set; }

        /// <summary>
        /// Holders for serial port properties.
        /// </summary>
        List<string> comPortNames = new List<string>();
        /// <summary>
        /// Copies the incoming values only. The combo boxes are filled and selected later, in
        /// frmSettings_Load, from these properties.
        /// </summary>
        public frmSettings(Setting_Properties settingProperties)
        {
            InitializeComponent();
            SelectedPort = settingProperties.SelectedPort;
            SelectedBaudRate = settingProperties.SelectedBaudRate;
            SelectedDataBits = settingProperties.SelectedDataBits;
            SelectedParity = settingProperties.SelectedParity;
            SelectedStopBits = settingProperties.SelectedStopBits;
            SelectedFlowControl = settingProperties.SelectedFlowControl;
            SelectedApostrophe = settingProperties.SelectedApostrophe;
        }

        /// <summary>
        /// https://stackoverflow.com/questions/2850997/c-sharp-get-com-port-details-manufacturer-device-friendly-name
        /// Gets a list of serial ports with their names and descriptions from the current computer.
        /// </summary>
        public List<string> getPorts_NameDescription()
        {
            // Each Win32_SerialPort row adds one entry built from DeviceId and Caption. The
            // entries are appended to the comPortNames field, which is also the list returned, so
            // entries from earlier calls stay in it.
            using (System.Management.ManagementObjectSearcher searchPorts = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_SerialPort"))
            {
                foreach (System.Management.ManagementObject port in searchPorts.Get())
                {
                    string portName = port["DeviceId"].ToString();
                    string caption = port["Caption"].ToString();
                    // A "(COM" found past position 0 means the caption ends with the port in
                    // brackets, which is cut off. For example, DeviceId "COM3" with Caption "USB
                    // Serial Device (COM3)" gives "COM3: USB Serial Device". A caption without it
                    // is kept whole, as in "COM1: Communications Port".
                    if (caption.LastIndexOf("(COM") > 0)
                    {
                        caption = portName + ": " + caption.Substring(0, caption.LastIndexOf(" ("));
                    }
                    else
                    {
                        caption = portName + ": " + caption;
                    }
                    comPortNames.Add(caption);
                }
            }
            return comPortNames;
        }
        /// <summary>
        /// Handlers for initial load of all properties.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            //Set/Check for no com port to disable confirm button.
            txtLabel.Text = "Com port is Empty!";
            // The dialog starts with Confirm disabled and a red warning, and only a port selection
            // that raises TextChanged changes this.
            txtLabel.ForeColor = Color.Red;
            confirmButton.Enabled = false;
            resetBtn.Enabled = true;
            // Get port Names
            comPortNames = getPorts_NameDescription();

            // Populate COM Port ComboBoxes
            portComboBox.Items.Clear();
            portComboBox.Items.AddRange(comPortNames.ToArray());

            //Get/Set Current Port Name substring from properties.  Select the port in ComboBox if found.
            var comPortName = getComPortSubstring(SelectedPort);
            // FirstOrDefault yields null when no listed port has the saved prefix. In that case
            // nothing is selected and Confirm stays disabled. Setting SelectedIndex changes the
            // box text and so raises portComboBox_TextChanged, which enables Confirm.
            var selectedComPortName = portComboBox.Items.OfType<string>().Where(n => getComPortSubstring(n) == comPortName).FirstOrDefault();
            if (!String.IsNullOrEmpty(selectedComPortName) && portComboBox.Items.Contains(selectedComPortName))
            {
                portComboBox.SelectedIndex = portComboBox.Items.IndexOf(selectedComPortName);
            }

            // Populate Baud Rate ComboBox
            baudRateComboBox.Items.Add(1200);
            // The rates are added as boxed ints, so IndexOf(SelectedBaudRate) below and
            // SelectedItem = 19200 in the reset handlers match by int value. A string "19200"
            // would not match.
            baudRateComboBox.Items.Add(2400);
            baudRateComboBox.Items.Add(4800);
            baudRateComboBox.Items.Add(9600);
            baudRateComboBox.Items.Add(19200);
            baudRateComboBox.Items.Add(38400);
            baudRateComboBox.Items.Add(57600);
            baudRateComboBox.Items.Add(115200);

            //Data Bits ComboBox
            dataBitsComboBox.Items.Add(7);
            // Only 7 and 8 are offered, so a saved value of 5, 6 or anything else leaves this box
            // unselected.
            dataBitsComboBox.Items.Add(8);

            // Populate Parity ComboBox Getting Names into Array
            var parityArray = Enum.GetValues(typeof(Parity))
                .Cast<Parity>()
                .Where(p => p != Parity.Mark && p != Parity.Space) //Remove these values
                .Select(p => p.ToString())
                .ToArray();
            // The list holds enum names (None, Odd, Even), so Enum.GetName selects them in Load
            // and Enum.Parse turns them back in confirmButton_Click.
            parityComboBox.Items.AddRange(parityArray);

            //Stop Bits      
            var stopBitsArray = Enum.GetValues(typeof(StopBits))
                .Cast<StopBits>()
                .Where(sb => sb != StopBits.OnePointFive)
                .Select(sb =>
                {
                    // Maps each remaining StopBits value to the label shown, with None shown as
                    // "0".
                    switch (sb)
                    {
                        case StopBits.None:
                            return "0";
                        case StopBits.One:
                            return "1";
                        case StopBits.OnePointFive:
                            return "1.5";
                        case StopBits.Two:
                            return "2";
                        default:
                            return "0";
                    }
                })
                .OrderBy(str =>
                {
                    // Parses each label to a float so the list sorts numerically as "0", "1", "2".
                    // A label that fails to parse sorts as 0.
                    float number = 0;
                    float.TryParse(str, out number);
                    return number;
                })
                .ToArray();
            stopBitsComboBox.Items.AddRange(stopBitsArray);

            //Flow Control      
            var flowControlArray = Enum.GetNames(typeof(Handshake))
                .Where(h => !h.StartsWith("Request"))
                .ToArray();
            // Dropping names that begin with "Request" leaves None and XOnXOff.
            flowControlComboBox.Items.AddRange(flowControlArray);


            // Select Current Baud Rate
            int rateIndex = baudRateComboBox.Items.IndexOf(SelectedBaudRate);
            if (rateIndex >= 0)
            {
                baudRateComboBox.SelectedIndex = rateIndex;
            }

            // Select Current Data Bits
            int bitsIndex = dataBitsComboBox.Items.IndexOf(SelectedDataBits);
            if (bitsIndex >= 0)
            {
                dataBitsComboBox.SelectedIndex = bitsIndex;
            }

            // Select Current Parity
            var parityString = Enum.GetName(typeof(Parity), SelectedParity);
            int parityIndex = parityComboBox.Items.IndexOf(parityString);
            if (parityIndex >= 0)
            {
                parityComboBox.SelectedIndex = parityIndex;
            }

            // Select Current Stop Bits
            var stopBitsString = "1";
            switch (SelectedStopBits)
            {
                case StopBits.None:
                    stopBitsString = "0";
                    break;
                case StopBits.One:
                    stopBitsString = "1";
                    break;
                case StopBits.Two:
                    stopBitsString = "2";
                    break;
                case StopBits.OnePointFive: // 1.5 is not listed: keep 1
                    break;
            }
            int stopBitsIndex = stopBitsComboBox.Items.IndexOf(stopBitsString);
            if (stopBitsIndex >= 0)
            {
                stopBitsComboBox.SelectedIndex = stopBitsIndex;
            }

            // Select Current Flow Control
            var flowControlString = Enum.GetName(typeof(Handshake), SelectedFlowControl);
            int flowControlIndex = flowControlComboBox.Items.IndexOf(flowControlString);
            if (flowControlIndex < 0) // RequestToSend kinds are not listed: keep None
            {
                flowControlIndex = flowControlComboBox.Items.IndexOf("None");
            }
            // Guards against "None" also being absent, since SelectedIndex cannot take -1 from a
            // failed lookup here.
            if (flowControlIndex >= 0)
            {
                flowControlComboBox.SelectedIndex = flowControlIndex;
            }
            addApostrophe.Checked = SelectedApostrophe; // Select Saved Apostrophe
        }

        /// <summary>
        /// Performs the same resets as resetBtn_Click. Each value is set as SelectedItem and must
        /// equal a list item in type: int for baud rate and data bits, string for the rest.
        /// </summary>
        public void ResetEmptySerialPort()
        {
            txtLabel.Text = "Settings Reset to Defaults";
            txtLabel.ForeColor = Color.Red;
            portComboBox.SelectedItem = null; // Reset Port ComboBox
            baudRateComboBox.SelectedItem = 19200; // Reset Baud Rate ComboBox
            dataBitsComboBox.SelectedItem = 8; // Reset Data Bits ComboBox
            parityComboBox.SelectedItem = "None"; // Reset Parity ComboBox
            stopBitsComboBox.SelectedItem = "1"; // Reset Stop Bits ComboBox
            flowControlComboBox.SelectedItem = "None"; // Reset Flow Control ComboBox
        }

        /// <summary>
        /// Handle Re-Selection of Serial Port Properties
        /// </summary>
        private void confirmButton_Click(object sender, EventArgs e)
        {
            // Reached only while Confirm is enabled, which portComboBox_TextChanged allows only
            // with a selected port.
            SelectedPort = portComboBox.SelectedItem.ToString();
            // The int item goes through ToString and back, for example 19200 becomes "19200" and
            // then 19200.
            SelectedBaudRate = Convert.ToInt32(baudRateComboBox.SelectedItem.ToString());
            SelectedDataBits = Convert.ToInt32(dataBitsComboBox.SelectedItem.ToString());
            SelectedParity = (Parity)Enum.Parse(typeof(Parity), parityComboBox.SelectedItem.ToString());
            SelectedFlowControl = (Handshake)Enum.Parse(typeof(Handshake), flowControlComboBox.SelectedItem.ToString());
            SelectedApostrophe = addApostrophe.Checked;

            // Turns the shown label back into the enum. The "1.5" branch and the default branch
            // match no label that Load adds.
            switch (stopBitsComboBox.SelectedItem.ToString())
            {
                case "0":
                    SelectedStopBits = StopBits.None;
                    break;
                case "1":
                    SelectedStopBits = StopBits.One;
                    break;
                case "2":
                    SelectedStopBits = StopBits.Two;
                    break;
                case "1.5":
                    SelectedStopBits = StopBits.OnePointFive;
                    break;
                default:
                    SelectedStopBits = StopBits.None;
                    break;
            }

            // Copies into the shared Settings.Default instance. Nothing is written to disk until
            // the Save call below, so Save must follow all the assignments.
            FenraVex.Properties.Settings.Default.SelectedPort = SelectedPort;
            FenraVex.Properties.Settings.Default.SelectedBaudRate = SelectedBaudRate;
            FenraVex.Properties.Settings.Default.SelectedDataBits = SelectedDataBits;
            FenraVex.Properties.Settings.Default.SelectedParity = SelectedParity;
            FenraVex.Properties.Settings.Default.SelectedStopBits = SelectedStopBits;
            FenraVex.Properties.Settings.Default.SelectedFlowControl = SelectedFlowControl;
            FenraVex.Properties.Settings.Default.SelectedApostrophe = SelectedApostrophe;

            FenraVex.Properties.Settings.Default.Save();

            // Setting DialogResult before Close lets the owner tell a confirmed dialog from one
            // closed any other way.
            DialogResult = DialogResult.OK;
            Close();
        }

        private string getComPortSubstring(string port)
        {
            // Returns the text before the first ':', so "COM3: USB Serial Device" gives "COM3". A
            // string without ':' is returned unchanged.
            return port.Split(':').First();  // should be COM1 if port showed as "COM1: blah blah blag"
        }

        /// <summary>
        /// Handlers to disable confirm when nothing in serial drop down box.
        /// </summary>
        private void portComboBox_TextChanged(object sender, EventArgs e)
        {
            // The port box is not a drop-down list, so typed text can be non-empty with no
            // selected item. Both checks keep Confirm off until a listed port is chosen.
            if (portComboBox.SelectedItem == null || portComboBox.Text == "")
            {
                confirmButton.Enabled = false;
                txtLabel.Text = "Com port is Empty!";
                txtLabel.ForeColor = Color.Red;
            }
            else
            {
                txtLabel.Text = "Serial Port saved properties.";
                txtLabel.ForeColor = Color.Green;
                confirmButton.Enabled = true;
            }
        }

        /// <summary>
        /// Handler to reset the selections to their defaults.
        /// </summary>
        private void resetBtn_Click(object sender, EventArgs e)
        {
            // Changes only the on-screen choices. Nothing is stored unless Confirm is pressed
            // afterwards, and the stop-bit and flow-control boxes, disabled in the designer, are
            // reset here too.
            txtLabel.Text = "Settings Reset to Defaults";
            txtLabel.ForeColor = Color.Red;
            portComboBox.SelectedItem = null; // Reset Port ComboBox
            baudRateComboBox.SelectedItem = 19200; // Reset Baud Rate ComboBox
            dataBitsComboBox.SelectedItem = 8; // Reset Data Bits ComboBox
            parityComboBox.SelectedItem = "None"; // Reset Parity ComboBox
            stopBitsComboBox.SelectedItem = "1"; // Reset Stop Bits ComboBox
            flowControlComboBox.SelectedItem = "None"; // Reset Flow Control ComboBox
        }
    }
}
