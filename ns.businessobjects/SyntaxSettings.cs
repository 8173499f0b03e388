/*
 * Holds per-language highlighting settings meant for editing in a designer such as a property
 * grid: a language name, a file extension, comment characters, a keyword list with its color, and
 * colors plus on/off switches for comments, strings and integers. Each property reads or writes a
 * private field directly, with no validation and no change events. The Category, Description and
 * Editor attributes group and describe the properties for the designer. Keywords and KeywordColor
 * share one SyntaxList, so the keyword list and its color stay together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ns.businessobjects
{
    public class SyntaxSettings : baselogic.BusinessObject
    {
        /// <summary>
        /// Backs both Keywords and KeywordColor; its color starts as the default Color value, since
        /// SyntaxList assigns none.
        /// </summary>
        SyntaxList m_rgKeywords = new SyntaxList();
        string m_CommentChar = String.Empty;
        string m_LanguageName = String.Empty;
        string m_FileExtension = String.Empty;

        /// <summary>
        /// Defaults that apply until a caller assigns other colors: comments green, strings gray,
        /// integers red.
        /// </summary>
        Color m_colorComment = Color.Green;
        Color m_colorString = Color.Gray;
        Color m_colorInteger = Color.Red;

        /// <summary>
        /// All three highlight switches start on, so a new instance highlights comments, integers
        /// and strings.
        /// </summary>
        bool m_EnableComments = true;
        bool m_EnableIntegers = true;
        bool m_EnableStrings = true;

        /// <summary>
        /// Category names shared by the attributes below; they must be constants because attribute
        /// arguments must be compile-time values.
        /// </summary>
        private const String HighlightCategory = "Highlighting";
        private const String SettingsCategory = "Language Settings";
        private const String LanguageDataCategory = "Language Data";

        #region - Public properties -

        /// <summary>
        /// Gets or sets a file extension to associate this language with.  This will cause
        /// n-squared to automatically load this language parser when this file extension is
        /// encountered
        /// </summary>
        [Category(SettingsCategory), Description("Gets or sets a file extension to associate this language with.  This will cause n-squared to automatically load this language parser when this file extension is encountered")]
        public string FileExtension
        {
            get { return m_FileExtension; }
            set { m_FileExtension = value; }
        }

        /// <summary>
        /// Gets or sets the name of the language
        /// </summary>
        [Category(SettingsCategory), Description("Gets or sets the name of the language")]
        public string LanguageName
        {
            get { return m_LanguageName; }
            set { m_LanguageName = value; }
        }

        /// <summary>
        /// Gets the list of keywords for this language
        /// </summary>
        [Category(LanguageDataCategory), 
         Description("Gets the collection of keywords for this language"), 
         Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), 
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<string> Keywords
        {
            // Returns the live list rather than a copy, so callers and the collection editor add
            // or remove keywords in place. There is no setter, and
            // DesignerSerializationVisibility.Content makes designer serialization write the
            // list's items instead of assigning a new list.
            get { return m_rgKeywords.m_rgList; }
        }

        /// <summary>
        /// Gets or sets the color of the keywords
        /// </summary>
        [Category(SettingsCategory), Description("Gets or sets the color to highlight language keywords")]
        public Color KeywordColor
        {
            // Stored on the keyword SyntaxList rather than in a field of its own.
            get { return m_rgKeywords.m_color; }
            set { m_rgKeywords.m_color = value; }
        }



        /// <summary>
        /// Gets or sets the comment char
        /// </summary>
        [Category(SettingsCategory), Description("Gets or sets the character that is used for code comments (text that is ignored by the respective languages compiler")]
        public string CommentChars
        {
            // Held as a string, so a comment marker may be longer than one character; it starts
            // empty.
            get { return m_CommentChar; }
            set { m_CommentChar = value; }
        }

        /// <summary>
        /// Gets or sets the color of the comment chars
        /// </summary>
        [Category(SettingsCategory), Description("Gets or sets the color to highlight code comments with")]
        public Color CommentColor
        {
            get { return m_colorComment; }
            set { m_colorComment = value; }
        }

        [Category(SettingsCategory), Description("Gets or sets whether code comments should be highlighted")]
        public bool EnableComments
        {
            get { return m_EnableComments; }
            set { m_EnableComments = value; }
        }


        [Category(SettingsCategory), Description("Gets or sets whether integers should be highlighted")]
        public bool EnableIntegers
        {
            get { return m_EnableIntegers; }
            set { m_EnableIntegers = value; }
        }

        [Category(SettingsCategory), Description("Gets or sets whether strings should be highlighted")]
        public bool EnableStrings
        {
            get { return m_EnableStrings; }
            set { m_EnableStrings = value; }
        }


        [Category(SettingsCategory), Description("Gets or sets the color to use for strings")]
        public Color StringColor
        {
            get { return m_colorString; }
            set { m_colorString = value; }
        }
        
        [Category(SettingsCategory), Description("Gets or sets the color to use for integers")]
        public Color IntegerColor
        {
            get { return m_colorInteger; }
            set { m_colorInteger = value; }
        }

        #endregion

        /// <summary>
        /// Every default comes from the field initializers; nothing else is set here.
        /// </summary>
        public SyntaxSettings()
            : base()
        {

        }
    }

}
