/*
 * Drives the real settings window end to end. Each test writes the saved user settings, runs the
 * program's own entry point, and inspects or operates the shown frmSettings from a one-shot
 * Application.Idle handler. Start blocks inside Application.Run until that handler closes the
 * form, then rethrows any failure raised there. Because Properties.Settings.Default is shared and
 * persisted, every test saves its own starting values first. Port items read "name: caption", and
 * the helpers compare box contents through each item's ToString.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms crashed the test host with two test classes at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenraVex.Tests
{
    /// <summary>
    /// Each test starts the program as its Main does, with the user settings that it saves first,
    /// and drives the open frmSettings. The serial port /dev/ttyUSB0 must exist (see README.md).
    /// </summary>
    public class frmSettingsTests
    {
        /// <summary>
        /// Every test that picks a port looks for this name, so those tests fail with an exception
        /// from First when it is absent.
        /// </summary>
        const string Port = "/dev/ttyUSB0";

        /// <summary>
        /// Writes all seven settings and persists them with Save; stop bits and flow control
        /// default to One and None when a test does not care about them.
        /// </summary>
        static void Save(string port, int baudRate, int dataBits, Parity parity, bool apostrophe,
            StopBits stopBits = StopBits.One, Handshake flowControl = Handshake.None)
        {
            var settings = Properties.Settings.Default;
            settings.SelectedPort = port;
            settings.SelectedBaudRate = baudRate;
            settings.SelectedDataBits = dataBits;
            settings.SelectedParity = parity;
            settings.SelectedStopBits = stopBits;
            settings.SelectedFlowControl = flowControl;
            settings.SelectedApostrophe = apostrophe;
            settings.Save();
        }

        /// <summary>
        /// Runs the program's Main and hands its window to use once it is shown; closes it after.
        /// </summary>
        static frmSettings Start(Action<frmSettings> use)
        {
            // form stays set after the loop ends, so callers can read DialogResult and the
            // Selected properties of the closed window.
            frmSettings form = null;
            Exception failure = null;
            EventHandler idle = null;
            // The handler removes itself first, so it runs once even though Idle fires each time
            // the queue empties; Single throws unless exactly one frmSettings is open.
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                form = Application.OpenForms.OfType<frmSettings>().Single();
                // An exception escaping here would surface inside the message loop, so it is
                // stored and the form is still closed, letting Application.Run return.
                try { use(form); }
                catch (Exception exception) { failure = exception; }
                // use may already have closed and disposed the form, so Close runs only on a live
                // one; closing the main form is what ends Application.Run.
                if (!form.IsDisposed) form.Close();
            };
            Application.Idle += idle;
            // Invokes Main by reflection rather than constructing frmSettings, so each test also
            // covers how Main copies the saved settings into the form.
            typeof(frmSettings).Assembly.EntryPoint.Invoke(null, null);
            // Capture and Throw keep the stack trace of the failure raised inside use.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            return form;
        }

        /// <summary>
        /// Looks only among the form's direct child controls; a missing name yields null and a
        /// control of another type throws InvalidCastException.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control => (T)form.Controls[name];

        static string[] Items(Form form, string name) =>
            Get<ComboBox>(form, name).Items.Cast<object>().Select(item => item.ToString()).ToArray();

        /// <summary>
        /// Null when the box has no selected item, as for saved values outside its list.
        /// </summary>
        static string Selected(Form form, string name) => Get<ComboBox>(form, name).SelectedItem?.ToString();

        /// <summary>
        /// The value must equal an item as the box stores it; tests pass ints for the numeric boxes
        /// and strings for parity.
        /// </summary>
        static void Choose(Form form, string name, object item) => Get<ComboBox>(form, name).SelectedItem = item;

        /// <summary>
        /// Types text into a box as the keyboard does, one WM_CHAR message a key.
        /// </summary>
        static void Type(Form form, string name, string text)
        {
            var box = Get<ComboBox>(form, name);
            // WndProc is protected, so it is reached through reflection; box.Handle creates the
            // native handle if needed, and each character travels as the message's wParam.
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var key in text)
            {
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
            }
        }

        /// <summary>
        /// Port items start with the port name and a colon; First throws if the required port is
        /// not listed.
        /// </summary>
        static string PortItem(Form form) => Items(form, "portComboBox").First(item => item.StartsWith(Port + ": "));

        [Fact]
        public void StartListsPortsFillsBoxesAndSelectsSavedProperties()
        {
            // The saved port carries an outdated description, yet the current item for that port
            // must be selected, so the match goes by the name before the colon.
            Save(Port + ": a description from before", 57600, 7, Parity.Odd, false, StopBits.Two, Handshake.XOnXOff);
            Start(form =>
            {
                // Both sides are sorted, so only the set of port names is checked, not their order
                // in the box.
                Assert.Equal(SerialPort.GetPortNames().OrderBy(n => n),
                    Items(form, "portComboBox").Select(item => item.Split(':')[0]).OrderBy(n => n));
                Assert.Equal(PortItem(form), Selected(form, "portComboBox"));
                Assert.Equal(new[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" }, Items(form, "baudRateComboBox"));
                Assert.Equal(new[] { "7", "8" }, Items(form, "dataBitsComboBox"));
                Assert.Equal(new[] { "None", "Odd", "Even" }, Items(form, "parityComboBox"));
                Assert.Equal(new[] { "0", "1", "2" }, Items(form, "stopBitsComboBox"));
                Assert.Equal(new[] { "None", "XOnXOff" }, Items(form, "flowControlComboBox"));
                Assert.Equal("57600", Selected(form, "baudRateComboBox"));
                Assert.Equal("7", Selected(form, "dataBitsComboBox"));
                Assert.Equal("Odd", Selected(form, "parityComboBox"));
                Assert.Equal("2", Selected(form, "stopBitsComboBox"));
                Assert.Equal("XOnXOff", Selected(form, "flowControlComboBox"));
                Assert.True(Get<Button>(form, "confirmButton").Enabled);
                Assert.Equal("Serial Port saved properties.", Get<Label>(form, "txtLabel").Text);
                Assert.Equal(System.Drawing.Color.Green, Get<Label>(form, "txtLabel").ForeColor);
            });
        }

        [Fact]
        public void SavedValuesNotInTheListsLeaveTheirBoxesUnselected()
        {
            // Each value lies outside its box's list: 300 baud, 5 data bits, Mark parity, 1.5 stop
            // bits and RequestToSend.
            Save(Port, 300, 5, Parity.Mark, false, StopBits.OnePointFive, Handshake.RequestToSend);
            Start(form =>
            {
                Assert.Null(Selected(form, "baudRateComboBox"));
                Assert.Null(Selected(form, "dataBitsComboBox"));
                Assert.Null(Selected(form, "parityComboBox"));
                // The stop bits and flow control boxes are disabled: they keep 1 and None.
                Assert.Equal("1", Selected(form, "stopBitsComboBox"));
                Assert.Equal("None", Selected(form, "flowControlComboBox"));
            });
        }

        [Fact]
        public void EmptyPortDisablesConfirmUntilAPortIsChosen()
        {
            // COM1 is not among this machine's ports, so the form opens with an empty port box.
            Save("COM1", 19200, 8, Parity.None, false);
            Start(form =>
            {
                var confirm = Get<Button>(form, "confirmButton");
                var label = Get<Label>(form, "txtLabel");
                Assert.False(confirm.Enabled);
                Assert.Equal("Com port is Empty!", label.Text);
                Assert.Equal(System.Drawing.Color.Red, label.ForeColor);

                Choose(form, "portComboBox", PortItem(form));
                Assert.True(confirm.Enabled);

                // Clearing the text, not only the selection, must also disable Confirm again.
                Get<ComboBox>(form, "portComboBox").Text = "";
                Assert.False(confirm.Enabled);
                Assert.Equal("Com port is Empty!", label.Text);
            });
        }

        [Fact]
        public void ConfirmSavesTheChoicesAndTheNextStartShowsThem()
        {
            // Stop bits and flow control are saved but never changed in the form, so the later
            // asserts show Confirm keeps them.
            Save("COM1", 19200, 8, Parity.None, false, StopBits.Two, Handshake.XOnXOff);
            string portItem = null, shown = null;
            var closed = Start(form =>
            {
                portItem = PortItem(form);
                Choose(form, "portComboBox", portItem);
                Choose(form, "baudRateComboBox", 115200);
                Choose(form, "dataBitsComboBox", 7);
                Choose(form, "parityComboBox", "Even");
                Get<CheckBox>(form, "addApostrophe").Checked = true;
                Get<Button>(form, "confirmButton").PerformClick();
            });
            Assert.Equal(DialogResult.OK, closed.DialogResult);
            Assert.Equal(portItem, closed.SelectedPort);
            Assert.Equal(115200, closed.SelectedBaudRate);
            Assert.Equal(StopBits.Two, closed.SelectedStopBits);

            // Reload discards in-memory values and rereads the stored settings, proving Confirm
            // persisted them rather than only setting Default.
            Properties.Settings.Default.Reload();
            var saved = Properties.Settings.Default;
            Assert.Equal(portItem, saved.SelectedPort);
            Assert.Equal(115200, saved.SelectedBaudRate);
            Assert.Equal(7, saved.SelectedDataBits);
            Assert.Equal(Parity.Even, saved.SelectedParity);
            Assert.Equal(StopBits.Two, saved.SelectedStopBits);
            Assert.Equal(Handshake.XOnXOff, saved.SelectedFlowControl);
            Assert.True(saved.SelectedApostrophe);

            Start(form =>
            {
                Assert.Equal(portItem, Selected(form, "portComboBox"));
                Assert.Equal("115200", Selected(form, "baudRateComboBox"));
                Assert.Equal("7", Selected(form, "dataBitsComboBox"));
                Assert.Equal("Even", Selected(form, "parityComboBox"));
                Assert.True(Get<CheckBox>(form, "addApostrophe").Checked);

                // Typing into the baud rate box picks a listed rate, and Confirm saves what it shows.
                Type(form, "baudRateComboBox", "300");
                // Which listed rate typing 300 leads to is not assumed; the shown value is
                // recorded and later compared with what Confirm saved.
                shown = Selected(form, "baudRateComboBox");
                Get<Button>(form, "confirmButton").PerformClick();
            });
            Properties.Settings.Default.Reload();
            Assert.Equal(shown, Properties.Settings.Default.SelectedBaudRate.ToString());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ResetSelectsDefaultsAndClearsThePort(bool byButton)
        {
            Save("COM1", 9600, 7, Parity.Even, false);
            Start(form =>
            {
                // The reset button and the public ResetEmptySerialPort method must have the same
                // effect, so the theory runs once with each.
                Action reset = byButton ? (Action)Get<Button>(form, "resetBtn").PerformClick : form.ResetEmptySerialPort;
                reset();
                Assert.Equal("Settings Reset to Defaults", Get<Label>(form, "txtLabel").Text);
                Assert.Equal("19200", Selected(form, "baudRateComboBox"));
                Assert.Equal("8", Selected(form, "dataBitsComboBox"));
                Assert.Equal("None", Selected(form, "parityComboBox"));
                Assert.Equal("1", Selected(form, "stopBitsComboBox"));
                Assert.Equal("None", Selected(form, "flowControlComboBox"));

                // A second reset, after a port is chosen, must also clear the port box and disable
                // Confirm.
                Choose(form, "portComboBox", PortItem(form));
                reset();
                Assert.Null(Selected(form, "portComboBox"));
                Assert.Equal("", Get<ComboBox>(form, "portComboBox").Text);
                Assert.False(Get<Button>(form, "confirmButton").Enabled);
            });
        }
    }
}
