using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Beldazo.Tests
{
    /// <summary>
    /// Answers the modal forms (message boxes, file dialogs, FormSettings) that a test's click opens,
    /// and keeps their caption and message
    /// </summary>
    public class ModalAnswerer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, also within the loop a modal form runs, so
        /// it can answer while a click is still blocked.
        /// </summary>
        private Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Add returns false for a form already seen, so a form still open on a later tick is
        /// neither answered nor recorded again.
        /// </summary>
        private HashSet<Form> answered = new HashSet<Form>();
        public List<string> Texts = new List<string>();

        public ModalAnswerer(Action<Form> spezAnswer)
        {
            timer.Tick += (sender, e) =>
            {
                // ToList copies the forms first, since answering closes them and changes
                // OpenForms.
                foreach (Form tmpForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                {
                    // Forms without this field record an empty message, giving "caption|".
                    FieldInfo tmpMessage = tmpForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Texts.Add(tmpForm.Text + "|" + (tmpMessage == null ? "" : tmpMessage.GetValue(tmpForm)));
                    spezAnswer(tmpForm);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers every message box with the given result and saves a file dialog's file under the given name
        /// (Cancel cancels it)
        /// </summary>
        public ModalAnswerer(DialogResult spezResult, string spezFilename = null)
            : this(f => Answer(f, spezResult, spezFilename))
        {
        }

        private static void Answer(Form spezForm, DialogResult spezResult, string spezFilename)
        {
            // Only a form with a combo box whose text ends in ".csv" is handled as a file dialog.
            // Any other form is closed by setting its DialogResult.
            ComboBox tmpFilename = spezForm.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".csv"));
            if (tmpFilename == null)
            {
                spezForm.DialogResult = spezResult;
                return;
            }
            tmpFilename.Text = spezFilename;
            ((Button)(spezResult == DialogResult.Cancel ? spezForm.CancelButton : spezForm.AcceptButton)).PerformClick();
        }

        public static T Field<T>(object spezOwner, string spezName)
        {
            // GetField sees only fields of the runtime type. A wrong name gives null here and a
            // NullReferenceException.
            return (T)spezOwner.GetType().GetField(spezName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(spezOwner);
        }

        public void Dispose()
        {
            // After disposal no further form is answered.
            timer.Dispose();
        }
    }
}
