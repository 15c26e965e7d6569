/*
 * Writes semicolon-separated text to a file chosen through a save dialog or given by path, using
 * one StreamWriter held for the object's lifetime. A constructor opens the writer, the Append
 * methods write raw text or one row per logged value, and CloseFile flushes and closes it, so
 * calls must follow that order. When the dialog is cancelled or yields an empty name, no writer
 * exists. The two list appenders then write nothing, while the text appenders need a writer to be
 * present.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Beldazo.Datalogger;
using System.ComponentModel;

namespace Beldazo.Helpers
{
    public class TextfileProtocol
    {
        /// <summary>
        /// This is static and public, so changing it affects every instance and every row written
        /// afterwards.
        /// </summary>
        public static char ValueSeparator = ';';
        private String filename = "";
        private StreamWriter streamWriter;

        public String Filename
        {
            get
            {
                return filename;
            }
        }

        public TextfileProtocol()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV File|*.csv";
            saveFileDialog.Title = "Save as";
            // The dialog result is ignored here; a cancelled dialog leaves FileName empty, and the
            // check below then skips opening a file.
            saveFileDialog.ShowDialog();
            this.filename = saveFileDialog.FileName;
            if (saveFileDialog.FileName != "")
            {
                streamWriter = new StreamWriter(saveFileDialog.OpenFile());
            }
        }

        public TextfileProtocol(String spezTitle, String spezFilename, Form spezOwnerForm)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV File|*.csv";
            saveFileDialog.Title = spezTitle;
            saveFileDialog.FileName = spezFilename;
            // Cancelling returns early even though a suggested name was preset, leaving Filename
            // empty and no writer.
            if (saveFileDialog.ShowDialog(spezOwnerForm) != DialogResult.OK)
            {
                return;
            }
            this.filename = saveFileDialog.FileName;
            if (saveFileDialog.FileName != "")
            {
                streamWriter = new StreamWriter(saveFileDialog.OpenFile());
            }
        }

        public TextfileProtocol(String spezFilename)
        {
            // This opens the file at once and overwrites any existing content, because
            // StreamWriter(string) does not append.
            streamWriter = new StreamWriter(spezFilename);
            this.filename = spezFilename;
        }

        public void AppendTextline(String spezTextline)
        {
            streamWriter.WriteLine(spezTextline);
        }

        public void AppendText(String spezText)
        {
            streamWriter.Write(spezText);
        }

        /// <summary>
        /// With the flag set, the separator follows the text, so "5" is written as "5;". Without
        /// it, the text is written alone.
        /// </summary>
        public void AppendText(String spezText, bool spezUseValueSeparator)
        {
            if (spezUseValueSeparator == true)
            {
                streamWriter.Write(spezText + ValueSeparator);
            }
            else
            {
                AppendText(spezText);
            }
        }

        public void AppendBindingList(BindingList<DataValue> spezBindingList)
        {
            // Each row holds X, date, time, Y1 and Y2, each followed by a separator, so every line
            // ends with a trailing semicolon.
            foreach (DataValue dataValue in spezBindingList)
            {
                if (streamWriter != null)
                {
                    streamWriter.Write(dataValue.X.ToString());
                    streamWriter.Write(ValueSeparator);
                    // Date and time go into separate columns with fixed day-first and 24-hour
                    // patterns, independent of the current culture.
                    streamWriter.Write(dataValue.XDateTime.ToString("dd.MM.yyyy"));
                    streamWriter.Write(ValueSeparator);
                    streamWriter.Write(dataValue.XDateTime.ToString("HH:mm:ss"));
                    streamWriter.Write(ValueSeparator);
                    streamWriter.Write(dataValue.Y1);
                    streamWriter.Write(ValueSeparator);
                    streamWriter.Write(dataValue.Y2);
                    streamWriter.Write(ValueSeparator);
                    streamWriter.WriteLine();
                }
            }
        }

        public void AppendBindingList(DataloggerValues spezDataloggerValues)
        {
            if (spezDataloggerValues.Items.Count == 0)
            {
                return;
            }
            // The counter advances only when a row is written, so data rows are numbered 1, 2, 3
            // beneath the header.
            int i = 1; //row start at 1, because header line is row 0
            foreach (DataloggerValue dataloggerValue in spezDataloggerValues.Items)
            {
                if (streamWriter != null)
                {
                    streamWriter.Write(i.ToString());
                    streamWriter.Write(ValueSeparator);
                    streamWriter.Write(dataloggerValue.TimeStamp.ToString("dd.MM.yyyy"));
                    streamWriter.Write(ValueSeparator);
                    streamWriter.Write(dataloggerValue.TimeStamp.ToString("HH:mm:ss"));
                    streamWriter.Write(ValueSeparator);
                    streamWriter.Write(dataloggerValue.ScaledPressure.ToString());
                    streamWriter.Write(ValueSeparator);
                    streamWriter.Write(dataloggerValue.ScaledTemperature.ToString());
                    streamWriter.Write(ValueSeparator);
                    streamWriter.WriteLine();
                    ++i;
                }
            }
        }

        public void CloseFile()
        {
            if (streamWriter != null)
            {
                // Closing flushes buffered text; rows appended before this call may not reach the
                // file until it runs.
                streamWriter.Close();
            }
        }
    }
}
