using System;
using System.Windows.Forms;
using Beldazo.ErrorMessages;
using Beldazo.LanguageFormatter;
using Beldazo.Helpers;
using Beldazo.Datalogger;
using System.ComponentModel;



namespace Beldazo.Forms
{
    /// <summary>
    /// FormMain
    /// </summary>
    public partial class FormMain : Form
    {
        // ... bindinglist for datalogging   
        private BindingList<DataValue> bindingList = new BindingList<DataValue>();
        // ... message generator for error messages   
        private ErrorMessageGenerator errorMessageGenerator = new ErrorMessageGenerator();

        private FormSettings formSettings;
        public bool GraphInitialized;


        /// <summary>
        /// Constructor
        /// </summary>
        public FormMain()
        {
            // ... initialize GUI
            InitializeComponent();

            // ... show communication and logging panel
            ucDm01Communication.ShowUserInterfaceCommunication();
        }


        /// <summary>
        /// Click event settings button. The event shows the settings form.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ucDm01Communication.Dm01.ComPort.IsOpen)
            {
                // ... disable combobox for comport changeover to prevent change of com port during communication process.
                formSettings.ComboBoxComPort.Enabled = false;
            }
            else
            {
                // ... enable combobox for comport changeover
                formSettings.ComboBoxComPort.Enabled = true;
            }
            
            formSettings.ShowDialog();
        }


        /// <summary>
        /// Click event button for clearing the bindinglist.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void toolStripButtonClearBindingList_Click(object sender, EventArgs e)
        {
            bindingList.Clear();
        }


        /// <summary>
        /// Click event button for exiting the application. The event closes the form.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter of button event.</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Changed event of the tab control.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter.</param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                ucDm01Communication.ShowUserInterfaceCommunication();
                Application.DoEvents();
                Application.DoEvents();
                ucDm01Communication.ReadCommonData();
            }

            if (tabControl1.SelectedIndex == 1)
            {
                ucDm01Communication.ShowUserInterfaceConfiguration();
                Application.DoEvents();
                Application.DoEvents();
                ucDm01Communication.ReadDeviceSettings();
            }
        }



        /// <summary>
        /// Shwon event of the FormMain.
        /// The form will be showned after creation or after founction 'showdialog'.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter.</param>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            formSettings = new FormSettings(this);

            ErrorMessageGenerator.SetLanguage(formSettings.Language);    // set language for error message handling (mandatory only for drarevik devices)
            UILanguageFormatter.ChangeLanguage(formSettings.Language, this);
            UILanguageFormatter.ChangeLanguage(formSettings.Language, formSettings);

            toolStripStatusLabelInfo.Text = "Version: 1.04 - 17.11.2015";
        }


        /// <summary>
        /// Show the info dialog. The click event shows the info dialog.
        /// </summary>
        /// <param name="sender">Sender object which fires the event.</param>
        /// <param name="e">Empty event parameter.</param>
        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Software: DRAREVIK Leakage\n\nVersion: 1.04 - 17.11.2015", "Info");
        }
    }
}
