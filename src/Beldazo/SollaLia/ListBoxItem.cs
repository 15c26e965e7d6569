/*
 * ListBoxItem keeps a check state, a caption fixed at construction, an optional tag and a list of
 * ColoredText entries, while Text and ColoredText expose only the first entry of that list and
 * fall back to an empty string or null when it is empty. ColoredText pairs a string with a
 * foreground color that defaults to SystemColors.ControlText.
 */
using System.Drawing;
using System.Collections.Generic;

namespace Beldazo.SollaLia
{
    /// <summary>
    /// Class ListBoxItem is customized to use it with UCListBox controls
    /// </summary>
    public class ListBoxItem
    {
        private bool isChecked;
        private string caption;
        private object tag;
        /// <summary>
        /// The list is created here so constructors and callers can add to it without null checks;
        /// the two-argument constructor leaves it empty.
        /// </summary>
        private List<ColoredText> coloredTextlist = new List<ColoredText>();

        public bool IsChecked
        {
            get {return isChecked;}
            set {isChecked = value;}
        }

        /// <summary>
        /// Caption has no setter, so it keeps the value passed to the constructor.
        /// </summary>
        public string Caption
        {
            get {return caption;}
        }

        /// <summary>
        /// This returns the live list, so callers who add or remove entries change what Text and
        /// ColoredText report.
        /// </summary>
        public List<ColoredText> ColoredTextlist
        {
            get { return coloredTextlist; }
        }

        #region public object Tag
        public object Tag
        {
            get {return tag;}
            set {tag = value;}
        }
        #endregion

        public ColoredText ColoredText
        {
            // Example: an item built with (true, "A") has an empty list, so this returns null.
            get
            {
                if (coloredTextlist != null && coloredTextlist.Count > 0)
                {
                    return coloredTextlist[0];
                }
                return null;
            }
        }

        public string Text 
        {
            get
            {
                // An empty list gives "" rather than null, so callers can use the result as a
                // string directly.
                if (coloredTextlist != null && coloredTextlist.Count>0)
                {
                    return coloredTextlist[0].Text;
                }
                return "";
            }
        }



        /// <summary>
        /// Constructor ListBoxItem
        /// </summary>
        public ListBoxItem(bool spezState, string spezCaption)
        {
            this.isChecked = spezState;
            this.caption = spezCaption;
        }


        /// <summary>
        /// Constructor ListBoxItem
        /// </summary>
        public ListBoxItem(bool spezState, string spezCaption, string spezText)
        {
            this.isChecked = spezState;
            this.caption = spezCaption;
            coloredTextlist.Add(new ColoredText(spezText));
        }



        /// <summary>
        /// Constructor ListBoxItem
        /// </summary>
        public ListBoxItem(bool spezState, string spezCaption, string spezText, Color spezForecolor)
        {
            this.isChecked = spezState;
            this.caption = spezCaption;
            coloredTextlist.Add(new ColoredText(spezText, spezForecolor));
        }
    }



    public class ColoredText
    {
        private string text;
        private Color foreColor;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }


        public ColoredText(string spezText)
        {
            this.text = spezText;
            this.foreColor = SystemColors.ControlText;
        }

        public ColoredText(string spezText, Color spezColor)
        {
            this.text = spezText;
            this.foreColor = spezColor;
        }
    }
}
