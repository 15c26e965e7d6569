/*
 * Switches a form between English and German. It sets the current thread's culture, then walks the
 * form's controls, tool strip items and menus. Each text found in a fixed two-column caption table
 * is replaced by the entry for the chosen language. Because lookup matches either column, the same
 * call translates in both directions, and texts that aren't in the table stay as they are. Only
 * language 1 selects German; any other number selects English.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Beldazo.LanguageFormatter
{
    /// <summary>
    /// Switches the language of the user interface (0 English, 1 German)
    /// </summary>
    public static class UILanguageFormatter
    {
        // ... captions of the forms: English, German
        private static string[,] captions = new string[,]
        {
            { "File", "Datei" }, { "Exit", "Beenden" }, { "Settings", "Einstellungen" },
            { "Communication", "Kommunikation" }, { "Configuration", "Konfiguration" },
            { "COM port", "COM-Port" }, { "Language", "Sprache" }, { "Cancel", "Abbrechen" },
            { "Read", "Lesen" }, { "Download", "Herunterladen" }, { "Delete recorded values", "Aufzeichnung löschen" }, { "Disconnect", "Trennen" },
            { "Date", "Datum" }, { "Time (hh:mm)", "Uhrzeit (hh:mm)" }, { "Pressure unit", "Druckeinheit" }, { "Temperature unit", "Temperatureinheit" },
            { "Measurement rate", "Messrate" }, { "Auto-off time", "Abschaltzeit" }, { "Datalogger mode", "Datenlogger-Modus" },
            { "Datalogger interval", "Datenlogger-Intervall" }, { "Datalogger start (hh:mm)", "Datenlogger-Start (hh:mm)" },
            { "Left button function", "Funktion linke Taste" }, { "Right button function", "Funktion rechte Taste" },
            { "Backlight time", "Beleuchtungsdauer" }, { "Backlight brightness", "Helligkeit" }, { "Event multiplier", "Ereignis-Multiplikator" },
            { "Damping time", "Dämpfungszeit" }, { "Leakage tag", "Messstelle" }, { "Leakage lower limit", "Leckage unterer Grenzwert" },
            { "Leakage upper limit", "Leckage oberer Grenzwert" }, { "Leakage length", "Leckage Messdauer" }, { "User unit", "Benutzereinheit" },
            { "User unit factor", "Faktor Benutzereinheit" }, { "Write", "Schreiben" }, { "Set user offset", "Benutzeroffset setzen" },
            { "Reset user offset", "Benutzeroffset zurücksetzen" }, { "Each second", "Jede Sekunde" }, { "Each minute", "Jede Minute" },
            { "Each hour", "Jede Stunde" }, { "Each day", "Jeden Tag" }
        };

        /// <summary>
        /// This follows the thread culture set by ChangeLanguage: it is "," after a switch to
        /// German and "." after a switch to English.
        /// </summary>
        public static string NumberDecimalSeparator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        public static string ShortDatePattern
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
        }

        /// <summary>
        /// Sets the culture of the thread and the captions of the form
        /// </summary>
        /// <param name="spezLanguage">0 English, 1 German</param>
        /// <param name="spezForm">Form with the captions to change</param>
        public static void ChangeLanguage(int spezLanguage, Form spezForm)
        {
            // The culture is set on the calling thread only; other threads keep their own culture.
            CultureInfo tmpCulture = new CultureInfo(spezLanguage == 1 ? "de-DE" : "en-US");
            Thread.CurrentThread.CurrentCulture = tmpCulture;
            Thread.CurrentThread.CurrentUICulture = tmpCulture;

            // The form's own caption is translated first, then every control beneath it.
            spezForm.Text = Translate(spezLanguage, spezForm.Text);
            ChangeLanguage(spezLanguage, spezForm.Controls);
        }

        private static void ChangeLanguage(int spezLanguage, Control.ControlCollection spezControls)
        {
            foreach (Control tmpControl in spezControls)
            {
                // For combo boxes, each list entry is translated one by one instead of the box's
                // own text.
                if (tmpControl is ComboBox)
                {
                    ComboBox tmpComboBox = (ComboBox)tmpControl;
                    for (int i = 0; i < tmpComboBox.Items.Count; i++)
                    {
                        tmpComboBox.Items[i] = Translate(spezLanguage, tmpComboBox.Items[i].ToString());
                    }
                }
                else if (!(tmpControl is TextBoxBase))
                {
                    // Text boxes are skipped so that user input which happens to match a caption,
                    // such as "Date", isn't rewritten.
                    tmpControl.Text = Translate(spezLanguage, tmpControl.Text);
                }

                // Tool strip items are not part of Controls, so they need their own walk, and menu
                // entries nest further through DropDownItems.
                if (tmpControl is ToolStrip)
                {
                    ChangeLanguage(spezLanguage, ((ToolStrip)tmpControl).Items);
                }
                // Recursing into every child collection reaches controls inside panels and group
                // boxes at any depth.
                ChangeLanguage(spezLanguage, tmpControl.Controls);
            }
        }

        private static void ChangeLanguage(int spezLanguage, ToolStripItemCollection spezItems)
        {
            foreach (ToolStripItem tmpItem in spezItems)
            {
                tmpItem.Text = Translate(spezLanguage, tmpItem.Text);
                if (tmpItem is ToolStripMenuItem)
                {
                    ChangeLanguage(spezLanguage, ((ToolStripMenuItem)tmpItem).DropDownItems);
                }
            }
        }

        private static string Translate(int spezLanguage, string spezText)
        {
            // This is a linear search in which the first row matching either column wins; "Lesen"
            // gives "Read" for English and "Lesen" for German. The comparison is exact and
            // case-sensitive, so "read" finds no row.
            for (int i = 0; i < captions.GetLength(0); i++)
            {
                if (captions[i, 0] == spezText || captions[i, 1] == spezText)
                {
                    return captions[i, spezLanguage == 1 ? 1 : 0];
                }
            }
            // Texts that aren't in the table, including empty ones, come back unchanged.
            return spezText;
        }
    }
}
