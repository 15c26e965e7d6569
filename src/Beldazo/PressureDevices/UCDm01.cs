/*
 * A WinForms user control that exchanges data with a DM01 pressure device over a serial port,
 * through one ClassDm01 instance that every handler shares. The communication panel lists the
 * device data and the recorded leakage measurements: ReadCommonData checks the device type and
 * firmware, fills the list and stores both serial numbers, which WriteProtocol later puts into
 * each CSV protocol that the download button saves. The configuration panel shows the settings
 * loaded by ReadDeviceSettings, and buttonWrite parses the edited text boxes and sends them back.
 * ReadCommonData, ReadDeviceSettings and the delete handler open the port from the settings when
 * it is closed; the other handlers use the port as they find it. Device exceptions are shown to
 * the user in a message box.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Beldazo.Datalogger;
using Beldazo.ErrorMessages;
using Beldazo.Helpers;
using Beldazo.InterfaceHandling;
using Beldazo.LanguageFormatter;
using Beldazo.Properties;
using Beldazo.SollaLia;
using Beldazo.TypeConversions;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// UCDm01: communication and configuration panel of the DM01
    /// </summary>
    public partial class UCDm01 : UserControl
    {
        /// <summary>
        /// Has the same signature as byte.TryParse, float.TryParse and Int16.TryParse, so
        /// ParseInput can take any of them as a method group.
        /// </summary>
        private delegate bool TryParseHandler<T>(string spezText, out T spezValue);

        /// <summary>
        /// The single device object for this control; its ComPort stays open between calls until
        /// the disconnect button closes it.
        /// </summary>
        private ClassDm01 dm01 = new ClassDm01();
        // ... message generator for error messages   
        private ErrorMessageGenerator errorMessageGenerator = new ErrorMessageGenerator();
        // ... serial numbers of the last read, for the protocol
        private UInt32 serialNumberDm01;
        /// <summary>
        /// These hold the values from the last ReadCommonData run, not values per measurement, so
        /// every protocol shows the serial numbers of that read.
        /// </summary>
        private UInt32 serialNumberModule;

        /// <summary>
        /// Returns the same instance, so callers share its port and state with this control.
        /// </summary>
        public ClassDm01 Dm01
        {
            get { return dm01; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UCDm01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the communication panel
        /// </summary>
        public void ShowUserInterfaceCommunication()
        {
            // Only one panel is visible at a time.
            panelConfiguration.Visible = false;
            panelCommunication.Visible = true;
        }

        /// <summary>
        /// Shows the configuration panel
        /// </summary>
        public void ShowUserInterfaceConfiguration()
        {
            // The device state is not reloaded here; ReadDeviceSettings fills this panel.
            panelCommunication.Visible = false;
            panelConfiguration.Visible = true;
        }

        /// <summary>
        /// Opens the com port of the settings if it is closed
        /// </summary>
        private void OpenComPort()
        {
            // PortName is set only while the port is closed, since SerialPort does not allow a
            // name change on an open port; a changed setting therefore takes effect only after a
            // disconnect.
            if (!dm01.ComPort.IsOpen)
            {
                dm01.ComPort.PortName = Settings.Default.ComPort;
                dm01.ComPort.Open();
            }
        }

        private void ShowCommunicationError(Exception spezException)
        {
            // The exception message is the body and the localized communication error text is the
            // caption.
            MessageBox.Show(spezException.Message, errorMessageGenerator.CommunicationError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reads the data of the DM01 and its module and the list of recorded leakage measurements
        /// </summary>
        public void ReadCommonData()
        {
            // Both views are cleared first, so a failed or rejected read leaves them empty rather
            // than stale.
            textBoxDeviceData.Clear();
            checkedListBoxMeasurements.Items.Clear();
            // ... no input while the list is read, the message loop runs for the progress bar
            this.ParentForm.Enabled = false;
            // The finally block also runs on the early returns for a wrong device or old firmware,
            // so the form is always enabled again.
            try
            {
                OpenComPort();
                // Only a device that reports the end-user DM01 type is accepted; the port stays
                // open after a rejection.
                if (dm01.ReadDeviceIdentification() != (UInt16)ProgrammFuncitonallityTypes.Dm01EndUser)
                {
                    MessageBox.Show(errorMessageGenerator.WrongDeviceConntected, errorMessageGenerator.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string tmpFirmware = dm01.ReadFirmwareVersion();
                // float.Parse uses the current culture; a version below 2, such as "1.5", ends
                // with a hint, and a string that does not parse throws and is shown as a
                // communication error.
                if (float.Parse(tmpFirmware) < 2)
                {
                    MessageBox.Show(errorMessageGenerator.FirmwareVersion, errorMessageGenerator.Hint, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // These are stored in fields for WriteProtocol; they are set before the list is
                // filled, so any item a user can download comes with serial numbers.
                serialNumberDm01 = dm01.ReadSerialNumber();
                ClassModuleInfo tmpModuleInfo = dm01.ReadModuleInfo();
                serialNumberModule = tmpModuleInfo.SerialNumber;
                // Each array element is a separate device request, read in this order; if one
                // throws, the text box is never assigned and stays empty.
                textBoxDeviceData.Lines = new string[]
                {
                    errorMessageGenerator.SerialNumberDm01 + ": " + serialNumberDm01,
                    "Firmware: " + tmpFirmware,
                    errorMessageGenerator.UnitPressureDm01 + ": " + dm01.ReadUnit(),
                    errorMessageGenerator.UnitTemperature + ": " + dm01.ReadTemperatureUnit(),
                    errorMessageGenerator.SerialNumberModule + ": " + tmpModuleInfo.SerialNumber,
                    errorMessageGenerator.UnitPressureModule + ": " + tmpModuleInfo.Unit,
                    errorMessageGenerator.LowerPressureRangeModule + ": " + tmpModuleInfo.LowerRange,
                    errorMessageGenerator.UpperPressureRangeModule + ": " + tmpModuleInfo.UpperRange,
                    errorMessageGenerator.Pressure + ": " + dm01.ReadPressureValue(),
                    errorMessageGenerator.Temperature + ": " + dm01.ReadTemperatureValue(),
                    errorMessageGenerator.NumberOfEntries + ": " + dm01.ReadDataloggerRecordedValues()
                };

                // The device method is given the progress bar, so it can show progress while it
                // reads the table.
                foreach (DataloggerTableEntryLeakage tmpEntry in dm01.ReadDataloggerTableIndizesLeakage(progressBarRead))
                {
                    // Counts entries inclusively by index: a start index of 10 and a stop index of
                    // 14 give 5 entries.
                    int tmpNumber = dm01.ConvertDataloggerAddressToIndex(tmpEntry.StopAddress) - dm01.ConvertDataloggerAddressToIndex(tmpEntry.StartAddress) + 1;
                    ListBoxItem tmpItem = new ListBoxItem(false, tmpEntry.LeakageTag + "   " + errorMessageGenerator.StartDate + tmpEntry.StartTime + "   "
                        + errorMessageGenerator.EndDate + tmpEntry.ValueStop.TimeStamp + "   " + tmpNumber + " " + errorMessageGenerator.NumberOfEntries);
                    // The entry is kept on the item so the download handler can read its addresses
                    // and header values.
                    tmpItem.Tag = tmpEntry;
                    checkedListBoxMeasurements.Items.Add(tmpItem);
                }
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
            finally
            {
                // Runs after success, on an exception and on the early returns.
                this.ParentForm.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the values of a recorded measurement from its start to its stop address
        /// </summary>
        private DataloggerValues ReadMeasurement(DataloggerTableEntryLeakage spezEntry)
        {
            DataloggerValues tmpValues = new DataloggerValues();
            progressBarRead.Value = 0;
            // Address span divided by entry size, plus one for the inclusive stop: a stop address
            // three entry lengths after the start gives 4, which matches the loop count below.
            progressBarRead.Maximum = (int)(spezEntry.StopAddress - spezEntry.StartAddress) / ClassDm01.DATALOGGER_LENGTH_ENTRY + 1;
            // ... no input while the values are read, the message loop runs for the progress bar
            this.ParentForm.Enabled = false;
            try
            {
                // The stop address is the start of the last entry, so the comparison is inclusive.
                for (uint tmpAddress = spezEntry.StartAddress; tmpAddress <= spezEntry.StopAddress; tmpAddress += ClassDm01.DATALOGGER_LENGTH_ENTRY)
                {
                    tmpValues.Items.Add(dm01.ReadDataloggerValue(tmpAddress));
                    progressBarRead.PerformStep();
                    // Lets the progress bar repaint during the blocking serial reads; input stays
                    // blocked because the form is disabled.
                    Application.DoEvents();
                }
            }
            finally
            {
                // Re-enables the form even when a read throws; the exception then reaches the
                // caller, which shows it.
                this.ParentForm.Enabled = true;
            }
            // Reached only when every value was read; after an exception the bar keeps its partial
            // value.
            progressBarRead.Value = 0;
            return tmpValues;
        }

        /// <summary>
        /// Writes a recorded measurement with its header lines to the protocol
        /// </summary>
        private void WriteProtocol(TextfileProtocol spezProtocol, DataloggerTableEntryLeakage spezEntry, DataloggerValues spezValues)
        {
            // The same separator is used for the header lines, so name and value fall into
            // separate CSV columns.
            char tmpSeparator = TextfileProtocol.ValueSeparator;
            spezProtocol.AppendTextline(errorMessageGenerator.LeakageTag + tmpSeparator + spezEntry.LeakageTag);
            spezProtocol.AppendTextline(errorMessageGenerator.StartOfRecording + tmpSeparator + spezEntry.StartTime);
            spezProtocol.AppendTextline(errorMessageGenerator.EndOfRecording + tmpSeparator + spezEntry.ValueStop.TimeStamp);
            spezProtocol.AppendTextline(errorMessageGenerator.LeakageStartPressure + tmpSeparator + spezEntry.ValueStart.ScaledPressure);
            spezProtocol.AppendTextline(errorMessageGenerator.LeakageLowerLimitInPercent + tmpSeparator + spezEntry.LeakageLowerLimit);
            spezProtocol.AppendTextline(errorMessageGenerator.LeakageUpperLimitInPercent + tmpSeparator + spezEntry.LeakageUpperLimit);
            spezProtocol.AppendTextline(errorMessageGenerator.LeakageResult + tmpSeparator + spezEntry.LossUnitRate);
            spezProtocol.AppendTextline(errorMessageGenerator.Minimum + tmpSeparator + spezEntry.MinValue);
            spezProtocol.AppendTextline(errorMessageGenerator.Maximum + tmpSeparator + spezEntry.MaxValue);
            // These come from the last ReadCommonData run, not from the entry.
            spezProtocol.AppendTextline(errorMessageGenerator.SerialNumberDm01 + tmpSeparator + serialNumberDm01);
            spezProtocol.AppendTextline(errorMessageGenerator.SerialNumberModule + tmpSeparator + serialNumberModule);
            spezProtocol.AppendTextline(errorMessageGenerator.UnitPressureDm01 + tmpSeparator + spezEntry.Unit);
            // The column header for the value rows that AppendBindingList writes next; the line
            // ends with a separator.
            spezProtocol.AppendTextline(errorMessageGenerator.Number + tmpSeparator + errorMessageGenerator.Date + tmpSeparator + errorMessageGenerator.Time
                + tmpSeparator + errorMessageGenerator.Pressure + tmpSeparator + errorMessageGenerator.Temperature + tmpSeparator);
            spezProtocol.AppendBindingList(spezValues);
        }

        /// <summary>
        /// Click event read button.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // Also called by the delete handler to reload after deleting.
            ReadCommonData();
        }

        /// <summary>
        /// Check event of the measurement list. Keeps the state of the list box item.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Index and new state of the item.</param>
        private void checkedListBoxMeasurements_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((ListBoxItem)checkedListBoxMeasurements.Items[e.Index]).IsChecked = e.NewValue == CheckState.Checked;
        }

        /// <summary>
        /// Click event download button. Reads the checked measurements and saves each in a file.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            // Records whether any item was checked, so the hint appears only when none was.
            bool tmpSelected = false;
            foreach (ListBoxItem tmpItem in checkedListBoxMeasurements.Items)
            {
                // IsChecked is kept up to date by the ItemCheck handler, so the items are read
                // directly rather than through CheckedItems.
                if (!tmpItem.IsChecked)
                {
                    continue;
                }
                tmpSelected = true;
                DataloggerTableEntryLeakage tmpEntry = (DataloggerTableEntryLeakage)tmpItem.Tag;
                try
                {
                    // The values are read from the device before the save dialog opens, so they
                    // are read even if the user then cancels.
                    DataloggerValues tmpValues = ReadMeasurement(tmpEntry);
                    // The suggested name is the leakage tag, an underscore, the start time as
                    // yyyyMMdd_HHmmss and the extension .csv.
                    TextfileProtocol tmpProtocol = new TextfileProtocol(errorMessageGenerator.SaveAs,
                        tmpEntry.LeakageTag + "_" + tmpEntry.StartTime.ToString("yyyyMMdd_HHmmss") + ".csv", this.ParentForm);
                    // An empty file name means no file was chosen; that entry is skipped and the
                    // loop goes on to the next checked item.
                    if (tmpProtocol.Filename != "")
                    {
                        WriteProtocol(tmpProtocol, tmpEntry, tmpValues);
                        tmpProtocol.CloseFile();
                    }
                }
                catch (Exception ex)
                {
                    ShowCommunicationError(ex);
                    // Any error stops the whole download; the remaining checked items are not
                    // read.
                    return;
                }
            }

            // Shown only when the loop found no checked item.
            if (!tmpSelected)
            {
                MessageBox.Show(errorMessageGenerator.NoSelectedItems, errorMessageGenerator.Hint, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Click event delete button. Deletes all recorded values after a confirmation.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user confirms with Yes.
            if (MessageBox.Show(errorMessageGenerator.ConfirmDeleteLoggedValues, errorMessageGenerator.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                OpenComPort();
                // The current settings are read so they can be sent back with almost no change.
                ClassDeviceSettings tmpSettings = dm01.ReadDeviceSettings();
                // Every value read is passed back in place; the year goes as an offset from 2000
                // (2024 becomes 24), and the argument after DataloggerMinute is the constant 1,
                // where buttonWrite passes 0.
                dm01.WriteMenuSettings((byte)tmpSettings.DeviceDateTime.Day, (byte)tmpSettings.DeviceDateTime.Month, (byte)(tmpSettings.DeviceDateTime.Year - 2000),
                    (byte)tmpSettings.DeviceDateTime.Hour, (byte)tmpSettings.DeviceDateTime.Minute, (byte)tmpSettings.DeviceDateTime.Second,
                    tmpSettings.PressureUnit, tmpSettings.TemperatureUnit, tmpSettings.Language, tmpSettings.MeasurementRate, tmpSettings.AutoOffTime,
                    tmpSettings.DataloggerWorkingMode, tmpSettings.DataloggerIntervallMode, tmpSettings.DataloggerHour, tmpSettings.DataloggerMinute, 1,
                    tmpSettings.FunctionLeftButton, tmpSettings.FunctionRightButton, tmpSettings.BacklightOnTime, tmpSettings.BacklightBrightness,
                    tmpSettings.DataloggerEventMultiplierCounterValue, tmpSettings.DampingTime);
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
                return;
            }
            // Runs only after a successful write, so the list shows the device's new state.
            ReadCommonData();
        }

        /// <summary>
        /// Click event disconnect button. Closes the com port.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            // The next read that calls OpenComPort opens it again with the current port setting.
            dm01.ComPort.Close();
        }

        /// <summary>
        /// Reads the settings of the DM01 into the configuration panel
        /// </summary>
        public void ReadDeviceSettings()
        {
            try
            {
                OpenComPort();
                ClassDeviceSettings tmpSettings = dm01.ReadDeviceSettings();
                // Uses the same date pattern that buttonWrite parses with; the time drops the
                // seconds, and buttonWrite sends 0 for them.
                textBoxDate.Text = tmpSettings.DeviceDateTime.ToString(UILanguageFormatter.ShortDatePattern);
                textBoxTime.Text = tmpSettings.DeviceDateTime.ToString("HH:mm");
                textBoxPressureUnit.Text = tmpSettings.PressureUnit.ToString();
                textBoxTemperatureUnit.Text = tmpSettings.TemperatureUnit.ToString();
                textBoxLanguage.Text = tmpSettings.Language.ToString();
                textBoxMeasurementRate.Text = tmpSettings.MeasurementRate.ToString();
                textBoxAutoOffTime.Text = tmpSettings.AutoOffTime.ToString();
                textBoxDataloggerWorkingMode.Text = tmpSettings.DataloggerWorkingMode.ToString();
                // A mode outside the combo box items gives no selection (-1), which buttonWrite
                // later rejects as an input error.
                comboBoxDataloggerInterval.SelectedIndex = tmpSettings.DataloggerIntervallMode < comboBoxDataloggerInterval.Items.Count ? tmpSettings.DataloggerIntervallMode : -1;
                // Two-digit parts, so hour 7 and minute 5 give "07:05", the HH:mm form that
                // buttonWrite parses.
                textBoxDataloggerStart.Text = tmpSettings.DataloggerHour.ToString("00") + ":" + tmpSettings.DataloggerMinute.ToString("00");
                textBoxFunctionLeftButton.Text = tmpSettings.FunctionLeftButton.ToString();
                textBoxFunctionRightButton.Text = tmpSettings.FunctionRightButton.ToString();
                textBoxBacklightOnTime.Text = tmpSettings.BacklightOnTime.ToString();
                textBoxBacklightBrightness.Text = tmpSettings.BacklightBrightness.ToString();
                textBoxEventMultiplier.Text = tmpSettings.DataloggerEventMultiplierCounterValue.ToString();
                textBoxDampingTime.Text = tmpSettings.DampingTime.ToString();

                ClassDeviceLeakageSettings tmpLeakageSettings = dm01.ReadDeviceLeakageSettings();
                textBoxLeakageTag.Text = tmpLeakageSettings.LeakageTag;
                textBoxLeakageLowerLimit.Text = tmpLeakageSettings.LeakageLowerLimit.ToString();
                textBoxLeakageUpperLimit.Text = tmpLeakageSettings.LeakageUpperLimit.ToString();
                textBoxLeakageLength.Text = tmpLeakageSettings.LeakageLength.ToString();

                // Trailing NUL characters from the device string are removed before display.
                textBoxUserUnit.Text = dm01.ReadUserUnit().TrimEnd('\0');
                textBoxUserUnitFactor.Text = dm01.ReadUserUnitCorrectionFactor().ToString();
            }
            catch (Exception ex)
            {
                // Text boxes filled before the failure keep their new values; the rest keep their
                // old ones.
                ShowCommunicationError(ex);
            }
        }

        /// <summary>
        /// Parses the input of a text box, the label names it in the error message
        /// </summary>
        private T ParseInput<T>(TextBox spezTextBox, Label spezLabel, TryParseHandler<T> spezTryParse)
        {
            // The value parsed so far is returned only on success.
            T tmpValue;
            if (!spezTryParse(spezTextBox.Text, out tmpValue))
            {
                // The label text names the field in the message; buttonWrite catches this
                // FormatException and shows it as an input error.
                throw new FormatException(errorMessageGenerator.InputErrorWithSource(spezLabel.Text));
            }
            return tmpValue;
        }

        /// <summary>
        /// Click event write button. Validates the input and writes the settings to the DM01.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            DateTime tmpDate;
            // These need a starting value because the parses that assign them run only on some
            // branches of the checks below.
            DateTime tmpTime = new DateTime();
            DateTime tmpDataloggerStart = new DateTime();
            // Only the first failed check is reported; the checks run in the order date, times,
            // interval.
            string tmpError = null;

            // The date is parsed with the UI pattern and the current culture; the two times use
            // HH:mm with the invariant culture.
            if (!DateTime.TryParseExact(textBoxDate.Text, UILanguageFormatter.ShortDatePattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out tmpDate))
            {
                tmpError = errorMessageGenerator.InputErrorWrongDate;
            }
            else if (!DateTime.TryParseExact(textBoxTime.Text, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpTime)
                || !DateTime.TryParseExact(textBoxDataloggerStart.Text, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDataloggerStart))
            {
                tmpError = errorMessageGenerator.InputErrorWrongTime;
            }
            else if (comboBoxDataloggerInterval.SelectedIndex < 0)
            {
                tmpError = errorMessageGenerator.InputErrorNoValueSelected;
            }
            if (tmpError != null)
            {
                // Nothing is parsed or sent while the date, times or interval are invalid.
                MessageBox.Show(tmpError, errorMessageGenerator.InputError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The array order matters: indices 0 to 5 and 6 to 11 go to fixed parameter
                // positions below; byte.TryParse rejects values outside 0 to 255, such as "256" or
                // "-1".
                byte[] tmpMenu = new byte[]
                {
                    ParseInput<byte>(textBoxPressureUnit, labelPressureUnit, byte.TryParse),
                    ParseInput<byte>(textBoxTemperatureUnit, labelTemperatureUnit, byte.TryParse),
                    ParseInput<byte>(textBoxLanguage, labelLanguage, byte.TryParse),
                    ParseInput<byte>(textBoxMeasurementRate, labelMeasurementRate, byte.TryParse),
                    ParseInput<byte>(textBoxAutoOffTime, labelAutoOffTime, byte.TryParse),
                    ParseInput<byte>(textBoxDataloggerWorkingMode, labelDataloggerWorkingMode, byte.TryParse),
                    ParseInput<byte>(textBoxFunctionLeftButton, labelFunctionLeftButton, byte.TryParse),
                    ParseInput<byte>(textBoxFunctionRightButton, labelFunctionRightButton, byte.TryParse),
                    ParseInput<byte>(textBoxBacklightOnTime, labelBacklightOnTime, byte.TryParse),
                    ParseInput<byte>(textBoxBacklightBrightness, labelBacklightBrightness, byte.TryParse),
                    ParseInput<byte>(textBoxEventMultiplier, labelEventMultiplier, byte.TryParse),
                    ParseInput<byte>(textBoxDampingTime, labelDampingTime, byte.TryParse)
                };
                // float.TryParse follows the current culture's decimal separator.
                float tmpLowerLimit = ParseInput<float>(textBoxLeakageLowerLimit, labelLeakageLowerLimit, float.TryParse);
                float tmpUpperLimit = ParseInput<float>(textBoxLeakageUpperLimit, labelLeakageUpperLimit, float.TryParse);
                // The leakage length must fit Int16, from -32768 to 32767.
                Int16 tmpLength = ParseInput<Int16>(textBoxLeakageLength, labelLeakageLength, Int16.TryParse);
                float tmpFactor = ParseInput<float>(textBoxUserUnitFactor, labelUserUnitFactor, float.TryParse);

                // All inputs are parsed before this point, so a format error sends nothing; the
                // three writes are separate, though, and a failure in a later one leaves the
                // earlier ones applied.
                try
                {
                    // Year as an offset from 2000, and the clock seconds are 0; the interval mode
                    // is the selected combo index, checked above to be non-negative.
                    dm01.WriteMenuSettings((byte)tmpDate.Day, (byte)tmpDate.Month, (byte)(tmpDate.Year - 2000), (byte)tmpTime.Hour, (byte)tmpTime.Minute, 0,
                        tmpMenu[0], tmpMenu[1], tmpMenu[2], tmpMenu[3], tmpMenu[4], tmpMenu[5], (byte)comboBoxDataloggerInterval.SelectedIndex,
                        (byte)tmpDataloggerStart.Hour, (byte)tmpDataloggerStart.Minute, 0,
                        tmpMenu[6], tmpMenu[7], tmpMenu[8], tmpMenu[9], tmpMenu[10], tmpMenu[11]);
                    dm01.WriteDeviceLeakageSettings(textBoxLeakageTag.Text, tmpLowerLimit, tmpUpperLimit, tmpLength);
                    // The user unit text goes to the device together with its correction factor.
                    dm01.WriteUserUnit(textBoxUserUnit.Text, tmpFactor);
                }
                catch (Exception ex)
                {
                    // Communication errors are handled here, so the outer catch sees only input
                    // errors from ParseInput.
                    ShowCommunicationError(ex);
                }
            }
            catch (FormatException ex)
            {
                // The message names the field whose text failed to parse.
                MessageBox.Show(ex.Message, errorMessageGenerator.InputError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Click event set user offset button. The present pressure becomes the offset.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonSetUserOffset_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler does not open the port; it works on the port left open by an
                // earlier read, and an exception from a closed port is shown like any other
                // communication error.
                dm01.SetUserOffset();
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        /// <summary>
        /// Click event reset user offset button. Sets the offset to 0.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonResetUserOffset_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the set handler, it does not open the port first.
                dm01.ResetUserOffset();
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }
    }
}
