using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ns.businessobjects;

namespace n_squared
{
    /// <summary>
    /// An editor that colours its text by the rules of one language.
    /// </summary>
    public class SyntaxProcessorTextBox : RichTextBox
    {
        #region Data Members

        SyntaxSettings m_Settings;

        /// <summary>
        /// Built by CompileKeywords; null while there is no keyword to match.
        /// </summary>
        Regex m_Keywords;

        #endregion

        #region Public Properties

        public SyntaxSettings Settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        /// <summary>
        /// As on .NET: the RTF already held is not loaded again, and text that is not RTF is shown
        /// as plain text. Mono's RichTextBox adds an empty paragraph for the one and drops the line
        /// breaks of the other.
        /// </summary>
        public new string Rtf
        {
            get { return base.Rtf; }
            set
            {
                if (value == null || !value.StartsWith("{\\rtf"))
                {
                    Text = value;
                }
                else if (value != base.Rtf)
                {
                    base.Rtf = value;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds one pattern that matches any keyword of the settings as a whole word.
        /// </summary>
        public void CompileKeywords()
        {
            m_Keywords = null;
            if (m_Settings.Keywords.Count > 0)
            {
                string[] escaped = m_Settings.Keywords.ConvertAll(keyword => Regex.Escape(keyword)).ToArray();
                m_Keywords = new Regex("\\b(" + string.Join("|", escaped) + ")\\b");
            }
        }

        /// <summary>
        /// Colours the whole text; later rules win, so a keyword inside a comment takes the
        /// comment's colour.
        /// </summary>
        public void ProcessAllLines()
        {
            RemoveHighlighting();
            if (m_Keywords != null)
            {
                Highlight(m_Keywords, m_Settings.KeywordColor);
            }
            if (m_Settings.EnableIntegers)
            {
                Highlight(new Regex("\\b\\d+\\b"), m_Settings.IntegerColor);
            }
            if (m_Settings.EnableStrings)
            {
                Highlight(new Regex("\"[^\"\\n]*\""), m_Settings.StringColor);
            }
            if (m_Settings.EnableComments && !string.IsNullOrEmpty(m_Settings.CommentChars))
            {
                Highlight(new Regex(Regex.Escape(m_Settings.CommentChars) + "[^\\n]*"), m_Settings.CommentColor);
            }
        }

        /// <summary>
        /// Puts all text back in the box's own colour.
        /// </summary>
        public void RemoveHighlighting()
        {
            Colour(0, TextLength, ForeColor);
        }

        #endregion

        #region Private Methods

        private void Highlight(Regex a_Expression, Color a_Color)
        {
            foreach (Match match in a_Expression.Matches(Text))
            {
                Colour(match.Index, match.Length, a_Color);
            }
        }

        /// <summary>
        /// Colours a range and leaves the user's selection where it was.
        /// </summary>
        private void Colour(int a_Start, int a_Length, Color a_Color)
        {
            int selectionStart = SelectionStart;
            int selectionLength = SelectionLength;
            Select(a_Start, a_Length);
            SelectionColor = a_Color;
            Select(selectionStart, selectionLength);
        }

        #endregion
    }
}
