using System;
using System.IO.Ports;
using System.Windows.Forms;
using Beldazo.ErrorMessages;
using Beldazo.LanguageFormatter;
using Beldazo.Properties;
using OperationSystemInfos;

namespace Beldazo.Forms
{
    /// <summary>
    /// FormSettings: COM port and language of the program
    /// </summary>
    public partial class FormSettings : Form
    {
        private FormMain formMain;

        public ComboBox ComboBoxComPort
        {
            get { return comboBoxComPort; }
        }

        /// <summary>
        /// Saved language (0 English, 1 German), the operating system's language when none is saved
        /// </summary>
        public int Language
        {
            get
            {
                if (Settings.Default.Language < 0)
                {
                    return new OperationSystemInfo().IsLanguageGerman() ? 1 : 0;
                }
                return Settings.Default.Language;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spezFormMain">Main form, whose language changes with the settings</param>
        public FormSettings(FormMain spezFormMain)
        {
            InitializeComponent();
            formMain = spezFormMain;
            comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxComPort.Text = Settings.Default.ComPort;
            comboBoxLanguage.SelectedIndex = Language;
        }

        /// <summary>
        /// Click event OK button. Saves the settings and applies the language.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            Settings.Default.ComPort = comboBoxComPort.Text;
            Settings.Default.Language = comboBoxLanguage.SelectedIndex;
            Settings.Default.Save();

            ErrorMessageGenerator.SetLanguage(Language);
            UILanguageFormatter.ChangeLanguage(Language, formMain);
            UILanguageFormatter.ChangeLanguage(Language, this);
        }
    }
}
