/*
 * Drives FormMain through its menus in the test process. Start shows the form and handles pending
 * messages, and ModalAnswerer closes the message boxes and the settings dialog that a menu click
 * opens modally. The tests read private controls by their field names. The language tests check
 * that the chosen language reaches the menus, a tab, a user control and the error texts, and that
 * it is saved in Settings.Default.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Beldazo.Forms;
using Beldazo.Properties;
using Xunit;

namespace Beldazo.Tests
{
    /// <summary>
    /// FormMain as Program.Main starts it, its menus and the settings dialog
    /// </summary>
    public class FormMainTests
    {
        public static FormMain Start()
        {
            FormMain tmpForm = new FormMain();
            tmpForm.Show();
            // Handles the messages queued by Show, so the form's controls and labels are filled in
            // before the tests read them.
            Application.DoEvents();
            return tmpForm;
        }

        [Fact]
        public void StartShowsVersionAndInfoAndExitWork()
        {
            FormMain tmpForm = Start();
            Assert.Equal("Version: 1.04 - 17.11.2015", ModalAnswerer.Field<ToolStripStatusLabel>(tmpForm, "toolStripStatusLabelInfo").Text);

            using (ModalAnswerer tmpAnswerer = new ModalAnswerer(DialogResult.OK))
            {
                ModalAnswerer.Field<ToolStripMenuItem>(tmpForm, "infoToolStripMenuItemInfo").PerformClick();
                // Each recorded entry is the caption, a bar, then the message box text; Single
                // requires that exactly one modal form was answered.
                Assert.Equal("Info|Software: DRAREVIK Leakage\n\nVersion: 1.04 - 17.11.2015", Assert.Single(tmpAnswerer.Texts));
            }

            // Clicking Exit must close and dispose the form, which IsDisposed checks.
            ModalAnswerer.Field<ToolStripMenuItem>(tmpForm, "exitToolStripMenuItemExit").PerformClick();
            Assert.True(tmpForm.IsDisposed);
        }

        private static void ChooseLanguage(FormMain spezForm, int spezLanguage)
        {
            // The answer runs on the timer tick while the settings click below blocks inside the
            // modal loop; disposing the answerer afterwards stops the timer.
            using (new ModalAnswerer(f =>
            {
                ModalAnswerer.Field<ComboBox>(f, "comboBoxLanguage").SelectedIndex = spezLanguage;
                ModalAnswerer.Field<Button>(f, "buttonOk").PerformClick();
            }))
            {
                ModalAnswerer.Field<ToolStripMenuItem>(spezForm, "settingsToolStripMenuItemSettings").PerformClick();
            }
        }

        [Fact]
        public void LanguageChosenInSettingsIsAppliedAndSaved()
        {
            FormMain tmpForm = Start();
            ChooseLanguage(tmpForm, 1);

            Assert.Equal("Datei", ModalAnswerer.Field<ToolStripMenuItem>(tmpForm, "toolStripMenuItemFile").Text);
            Assert.Equal("Konfiguration", ModalAnswerer.Field<TabPage>(tmpForm, "tabPageConfiguration").Text);
            Assert.Equal("Lesen", ModalAnswerer.Field<Button>(ModalAnswerer.Field<object>(tmpForm, "ucDm01Communication"), "buttonRead").Text);
            Assert.Equal("Der verwendete Comport ist geschlossen!", Messages.Text("ComPortClosed"));
            // Reload reads the stored settings again, so getting Language 1 from a new
            // FormSettings shows the choice was saved and not only kept in memory.
            Settings.Default.Reload();
            Assert.Equal(1, new FormSettings(tmpForm).Language);

            // Switching back to English also leaves the saved language at 0 for later tests.
            ChooseLanguage(tmpForm, 0);
            Assert.Equal("File", ModalAnswerer.Field<ToolStripMenuItem>(tmpForm, "toolStripMenuItemFile").Text);
            Assert.Equal("The used comport is closed!", Messages.Text("ComPortClosed"));
            tmpForm.Close();
        }

        [Theory]
        [InlineData("de-DE", 1)]
        [InlineData("en-GB", 0)]
        public void LanguageWithNothingSavedIsTheSystemsLanguage(string spezCulture, int spezLanguage)
        {
            CultureInfo tmpCulture = Thread.CurrentThread.CurrentCulture;
            // -1 stands for no saved language. It is set only in memory, and Reload in the finally
            // block drops it while the original culture is restored.
            Settings.Default.Language = -1;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(spezCulture);
            try
            {
                // de-DE must map to index 1 (German) and en-GB to index 0 (English), the same
                // indices ChooseLanguage uses above.
                Assert.Equal(spezLanguage, new FormSettings(new FormMain()).Language);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = tmpCulture;
                Settings.Default.Reload();
            }
        }
    }
}
