/*
 * Drives the UCDm01 panel inside FormMain through its buttons and controls against a DeviceStandIn
 * serial device, checking what the panel shows, which files it writes and which caption|message
 * texts the ModalAnswerer collects. Each test opens a DeviceStandIn in a using block and may first
 * record measurements on it through a separate ClassDm01 connection. It then stores the port in
 * Settings.Default.ComPort before starting the form, and ends with Stop so the panel's port is
 * closed before the DeviceStandIn is disposed. Controls are reached by field name, so renaming a
 * designer field breaks these tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Beldazo.Forms;
using Beldazo.Properties;
using Beldazo.PressureDevices;
using Xunit;

namespace Beldazo.Tests
{
    /// <summary>
    /// The communication and configuration panels of UCDm01 in FormMain, on the DM01 stand-in
    /// </summary>
    public class UCDm01Tests
    {
        /// <summary>
        /// Finds the ucDm01Communication panel on the form first, then the named field on that
        /// panel; T must match the field's declared type.
        /// </summary>
        private static T Control<T>(FormMain spezForm, string spezName)
        {
            return ModalAnswerer.Field<T>(ModalAnswerer.Field<UCDm01>(spezForm, "ucDm01Communication"), spezName);
        }

        /// <summary>
        /// The port setting is written before FormMainTests.Start, so it is already in place when
        /// the form is created.
        /// </summary>
        private static FormMain Start(DeviceStandIn spezStandIn)
        {
            Settings.Default.ComPort = spezStandIn.Port;
            return FormMainTests.Start();
        }

        private static void Stop(FormMain spezForm)
        {
            ModalAnswerer.Field<TabControl>(spezForm, "tabControl1").SelectedIndex = 0;
            // The Disconnect button lives on the first tab, which is selected just before; the
            // assertion then proves the panel released the port before the form closes.
            Control<Button>(spezForm, "buttonDisconnect").PerformClick();
            Assert.False(ModalAnswerer.Field<UCDm01>(spezForm, "ucDm01Communication").Dm01.ComPort.IsOpen);
            spezForm.Close();
        }

        /// <summary>
        /// Records a measurement of about the given seconds on the stand-in
        /// </summary>
        private static void Record(DeviceStandIn spezStandIn, int spezMilliseconds)
        {
            // Uses its own ClassDm01 connection, opened and closed here, so the port is free again
            // before Start lets the form open it.
            ClassDm01 tmpDm01 = new ClassDm01();
            tmpDm01.ComPort.PortName = spezStandIn.Port;
            tmpDm01.ComPort.Open();
            tmpDm01.SetDeviceState(ClassDm01.DEVICE_STATUS_START_BY_USER);
            // The sleep sets the recording length: with 2200 ms the download test expects three or
            // four data rows, and with 0 the stop follows the start at once, which still yields a
            // measurement with one entry.
            Thread.Sleep(spezMilliseconds);
            tmpDm01.SetDeviceState(ClassDm01.DEVICE_STATUS_STOP);
            tmpDm01.ComPort.Close();
        }

        private static string[] Click(FormMain spezForm, string spezButton, DialogResult spezAnswer, string spezFilename = null)
        {
            // ToArray copies the collected texts before the using block disposes the answerer; an
            // empty result means no caption|message text was collected during the click.
            using (ModalAnswerer tmpAnswerer = new ModalAnswerer(spezAnswer, spezFilename))
            {
                Control<Button>(spezForm, spezButton).PerformClick();
                return tmpAnswerer.Texts.ToArray();
            }
        }

        /// <summary>
        /// Clicks Read when the message loop next runs, as a user does while a read or a download goes on
        /// </summary>
        private static void ClickReadDuring(FormMain spezForm)
        {
            // A WinForms timer ticks on the UI thread only while messages are pumped, so this Read
            // click fires inside the next message loop that runs, such as the one during the
            // following Click. The 20 ms sleep lets the 1 ms interval pass first.
            System.Windows.Forms.Timer tmpTimer = new System.Windows.Forms.Timer { Interval = 1 };
            tmpTimer.Tick += (sender, e) =>
            {
                // Disposing in the first tick makes the timer fire only once.
                tmpTimer.Dispose();
                Control<Button>(spezForm, "buttonRead").PerformClick();
            };
            tmpTimer.Start();
            Thread.Sleep(20);
        }

        [Fact]
        public void ReadShowsDeviceDataAndDownloadWritesCheckedMeasurement()
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01"))
            {
                // Two recordings give two measurements in the list; the second one, recorded with
                // 0 ms, holds a single entry.
                Record(tmpStandIn, 2200);
                Record(tmpStandIn, 0);
                FormMain tmpForm = Start(tmpStandIn);
                ClickReadDuring(tmpForm);
                // A second Read clicked while this Read runs must not show any message.
                Assert.Empty(Click(tmpForm, "buttonRead", DialogResult.OK));

                Assert.Contains(Messages.Text("SerialNumberDm01") + ": 15001", Control<TextBox>(tmpForm, "textBoxDeviceData").Lines);
                CheckedListBox tmpList = Control<CheckedListBox>(tmpForm, "checkedListBoxMeasurements");
                Assert.Equal(2, tmpList.Items.Count);
                Assert.StartsWith("LEAK01", tmpList.GetItemText(tmpList.Items[0]));
                Assert.EndsWith(" 1 " + Messages.Text("NumberOfEntries"), tmpList.GetItemText(tmpList.Items[1]));

                string tmpFilename = tmpStandIn.Folder + "/download.csv";
                // Downloading with nothing checked only shows the NoSelectedItems hint and writes
                // no file.
                Assert.Equal(new[] { Messages.Text("Hint") + "|" + Messages.Text("NoSelectedItems") }, Click(tmpForm, "buttonDownload", DialogResult.OK, tmpFilename));
                Assert.False(File.Exists(tmpFilename));

                tmpList.SetItemChecked(0, true);
                // Cancelling the save dialog must not fall back to a default LEAK01_*.csv file in
                // the working directory.
                Click(tmpForm, "buttonDownload", DialogResult.Cancel);
                Assert.Empty(Directory.GetFiles(".", "LEAK01_*.csv"));

                ClickReadDuring(tmpForm);
                // Here the only text collected is the save dialog's title with an empty message,
                // so the Read clicked during the download adds nothing.
                Assert.Equal("Save as|", Assert.Single(Click(tmpForm, "buttonDownload", DialogResult.OK, tmpFilename)));
                string[] tmpLines = File.ReadAllLines(tmpFilename);
                Assert.Equal(Messages.Text("LeakageTag") + ";LEAK01", tmpLines[0]);
                int tmpHeader = Array.IndexOf(tmpLines, "Number;Date;Time;Pressure;Temperature;");
                // Counts the rows after the column header; the 2200 ms recording must give three
                // or four.
                Assert.InRange(tmpLines.Length - tmpHeader - 1, 3, 4);
                // tmpHeader + 2 is the second data row, whose number must be 2.
                string[] tmpRow = tmpLines[tmpHeader + 2].Split(';');
                Assert.Equal("2", tmpRow[0]);
                Assert.InRange(float.Parse(tmpRow[3]), 9.9f, 10f);
                Assert.Equal("21.5", tmpRow[4]);
                Stop(tmpForm);
            }
        }

        [Fact]
        public void DeleteEmptiesTheList()
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01"))
            {
                Record(tmpStandIn, 0);
                FormMain tmpForm = Start(tmpStandIn);
                Click(tmpForm, "buttonRead", DialogResult.OK);
                // Answering No keeps the single measurement.
                Click(tmpForm, "buttonDelete", DialogResult.No);
                Assert.Single(Control<CheckedListBox>(tmpForm, "checkedListBoxMeasurements").Items);

                Assert.Equal(new[] { Messages.Text("Question") + "|" + Messages.Text("ConfirmDeleteLoggedValues") }, Click(tmpForm, "buttonDelete", DialogResult.Yes));
                Assert.Empty(Control<CheckedListBox>(tmpForm, "checkedListBoxMeasurements").Items);
                // After deleting, the device data box reports zero entries.
                Assert.Contains(Messages.Text("NumberOfEntries") + ": 0", Control<TextBox>(tmpForm, "textBoxDeviceData").Lines);
                Stop(tmpForm);
            }
        }

        [Theory]
        [InlineData(null, "", "CommunicationError", "ReceiveTimeoutError")]
        [InlineData("dm01", "--firmware 1.9", "Hint", "FirmwareVersion")]
        public void ReadShowsWhyItStops(string spezKind, string spezOptions, string spezCaption, string spezMessage)
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn(spezKind, spezOptions))
            {
                FormMain tmpForm = Start(tmpStandIn);
                Assert.Equal(new[] { Messages.Text(spezCaption) + "|" + Messages.Text(spezMessage) }, Click(tmpForm, "buttonRead", DialogResult.OK));
                Assert.Empty(Control<TextBox>(tmpForm, "textBoxDeviceData").Text);
                Stop(tmpForm);
            }
        }

        [Fact]
        public void WrittenSettingsAreReadBack()
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01"))
            {
                FormMain tmpForm = Start(tmpStandIn);
                ModalAnswerer.Field<TabControl>(tmpForm, "tabControl1").SelectedIndex = 1;
                string[] tmpBoxes = { "textBoxDate", "textBoxTime", "textBoxPressureUnit", "textBoxBacklightBrightness", "textBoxDampingTime", "textBoxDataloggerStart",
                    "textBoxLeakageTag", "textBoxLeakageLowerLimit", "textBoxLeakageUpperLimit", "textBoxLeakageLength", "textBoxUserUnit", "textBoxUserUnitFactor" };
                // ToShortDateString keeps the date in the current culture's format, so the text
                // read back can be compared as a string.
                string[] tmpValues = { new DateTime(2031, 12, 24).ToShortDateString(), "10:30", "3", "77", "9", "07:45", "TANK7", "-1.25", "2.5", "120", "psi", "14.5" };
                for (int i = 0; i < tmpBoxes.Length; i++)
                {
                    Control<TextBox>(tmpForm, tmpBoxes[i]).Text = tmpValues[i];
                }
                Control<ComboBox>(tmpForm, "comboBoxDataloggerInterval").SelectedIndex = 2;
                Assert.Empty(Click(tmpForm, "buttonWrite", DialogResult.OK));

                foreach (string tmpBox in tmpBoxes)
                {
                    // Clearing the boxes first ensures the values compared afterwards come from
                    // ReadDeviceSettings and not from text left over from writing.
                    Control<TextBox>(tmpForm, tmpBox).Clear();
                }
                ModalAnswerer.Field<UCDm01>(tmpForm, "ucDm01Communication").ReadDeviceSettings();
                Assert.Equal(tmpValues, tmpBoxes.Select(b => Control<TextBox>(tmpForm, b).Text).ToArray());
                Assert.Equal(2, Control<ComboBox>(tmpForm, "comboBoxDataloggerInterval").SelectedIndex);
                Stop(tmpForm);
            }
        }

        [Theory]
        [InlineData("textBoxDate", "31/31/2031", "InputErrorWrongDate")]
        [InlineData("textBoxTime", "25:00", "InputErrorWrongTime")]
        [InlineData("comboBoxDataloggerInterval", "", "InputErrorNoValueSelected")]
        [InlineData("textBoxBacklightBrightness", "300", "InputErrorWithSource")]
        public void WrongInputIsRefusedAndNothingSent(string spezControl, string spezText, string spezMessage)
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01"))
            {
                FormMain tmpForm = Start(tmpStandIn);
                ModalAnswerer.Field<TabControl>(tmpForm, "tabControl1").SelectedIndex = 1;
                // The tag is changed along with the wrong input; the later check that the device
                // still reports LEAK01 shows that Write sent nothing.
                Control<TextBox>(tmpForm, "textBoxLeakageTag").Text = "CHANGED";
                if (spezControl.StartsWith("comboBox"))
                {
                    Control<ComboBox>(tmpForm, spezControl).SelectedIndex = -1;
                }
                else
                {
                    Control<TextBox>(tmpForm, spezControl).Text = spezText;
                }

                // For the brightness case the expected message is InputError followed by the
                // field's label, not a separate message key.
                string tmpMessage = spezMessage == "InputErrorWithSource" ? Messages.Text("InputError") + " Backlight brightness" : Messages.Text(spezMessage);
                Assert.Equal(new[] { Messages.Text("InputError") + "|" + tmpMessage }, Click(tmpForm, "buttonWrite", DialogResult.OK));
                Assert.Equal("LEAK01", ModalAnswerer.Field<UCDm01>(tmpForm, "ucDm01Communication").Dm01.ReadDeviceLeakageSettings().LeakageTag);
                Stop(tmpForm);
            }
        }

        [Fact]
        public void UserOffsetIsSetAndReset()
        {
            // A constant pressure of 10 with no leak keeps the reading steady, so setting the user
            // offset must read 0 and resetting it must read 10 again.
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01", "--pressure 10 --leak-rate 0"))
            {
                FormMain tmpForm = Start(tmpStandIn);
                ModalAnswerer.Field<TabControl>(tmpForm, "tabControl1").SelectedIndex = 1;
                ClassDm01 tmpDm01 = ModalAnswerer.Field<UCDm01>(tmpForm, "ucDm01Communication").Dm01;
                Click(tmpForm, "buttonSetUserOffset", DialogResult.OK);
                Assert.Equal(0f, tmpDm01.ReadPressureValue());
                Click(tmpForm, "buttonResetUserOffset", DialogResult.OK);
                Assert.Equal(10f, tmpDm01.ReadPressureValue());
                Stop(tmpForm);
            }
        }
    }
}
