using System;

namespace ns.businessobjects
{
    /// <summary>
    /// Both constructors and the four change events follow one rule: constructor values never set
    /// HasChanges or raise events, and setters do both only when the value really differs.
    /// </summary>
    [Serializable]
    public class Note : baselogic.BusinessObject, IEquatable<Note>
    {
        #region - Class level declarations

        private string m_Name;
        private string m_Body = String.Empty;
        private DateTime m_Modified = DateTime.Now;
        private NoteStorageLocations m_Store;

        private SyntaxSettings m_LanguageSettings = new SyntaxSettings();

        #endregion

        #region - Public Events -

        /// <summary>
        /// Gets fired when the body of the note has changed
        /// </summary>
        public event EventHandler BodyChanged;

        /// <summary>
        /// Gets fired when the modified date of the note has changed
        /// </summary>
        public event EventHandler ModifiedChanged;

        /// <summary>
        /// Gets fired when the name of the note has been changed
        /// </summary>
        public event EventHandler NameChanged;

        /// <summary>
        /// Gets fired then the storage location of the note has changed
        /// </summary>
        public event EventHandler StoreLocationChanged;

        #endregion

        #region - Constructors -

        /// <summary>
        /// Creates a new instance of a Note
        /// </summary>
        public Note()
            : base()
        {
            // Runs first in every overload through the this() chain, and the later overloads only
            // assign fields directly, so a newly built note always starts with HasChanges false.
            HasChanges = false;
        }

        /// <summary>
        /// Creates a new instance of a Note with the given Name
        /// </summary>
        /// <param name="Name">the name of the Note</param>
        public Note(String Name)
            : this()
        {
            // Written to the field, not through Name, so NameChanged is not raised during
            // construction.
            m_Name = Name;
        }

        /// <summary>
        /// Creates a new instance of a Note with the given Name and Body
        /// </summary>
        /// <param name="Name">the name of the Note</param>
        /// <param name="Body">the body of the Note</param>
        public Note(String Name, String Body)
            : this(Name)
        {
            m_Body = Body;
        }

        /// <summary>
        /// Creates a new instance of a Note with the given Name, Body and modification date
        /// </summary>
        /// <param name="Name">the name of the Note</param>
        /// <param name="Body">the body of the Note</param>
        /// <param name="Modified">The date the note was last modified</param>
        public Note(String Name, String Body, DateTime Modified)
            : this(Name, Body)
        {
            m_Modified = Modified;
        }

        /// <summary>
        /// Creates a new instance of a Note with the given Name, Body, modification date and storage location
        /// </summary>
        /// <param name="Name">the name of the Note</param>
        /// <param name="Body">the body of the Note</param>
        /// <param name="storageType">the location used to store the note</param>
        /// <param name="Modified">The date the note was last modified</param>
        public Note(String Name, String Body, DateTime Modified, NoteStorageLocations storageType)
            : this(Name, Body, Modified)
        {
            m_Store = storageType;
        }

        #endregion

        #region - Public Properties -

        /// <summary>
        /// Gets or sets the body of a note
        /// </summary>
        public string Body
        {
            // Order matters: the body is stored first, then Modified is set, so listeners of
            // ModifiedChanged see the new body, and BodyChanged fires last. Setting the same text
            // again changes nothing and raises nothing.
            set
            {
                // Ordinal, case-sensitive compare, so a change only in letter case still counts as
                // an edit.
                if (!string.Equals(m_Body, value))
                {
                    m_Body = value;
                    // Setting Modified also raises ModifiedChanged, so one body edit can raise two
                    // events.
                    Modified = DateTime.Now;
                    HasChanges = true;
                    
                    if (BodyChanged != null)
                        BodyChanged(this, new EventArgs());
                }
            }
            get { return m_Body; }
        }

        /// <summary>
        /// Gets or sets the name of a note
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                // Unlike a body edit, renaming does not touch Modified.
                if (!string.Equals(m_Name, value))
                {
                    m_Name = value;
                    HasChanges = true;
                    
                    if (NameChanged != null)
                        NameChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets or sets the date a Note has been last modified
        /// </summary>
        public DateTime Modified
        {
            get { return m_Modified; }
            set
            {
                // The comparison uses ticks only, so two times that differ only in DateTimeKind
                // count as equal.
                if (m_Modified.CompareTo(value) != 0)
                {
                    m_Modified = value;
                    HasChanges = true;
                    
                    if (ModifiedChanged != null)
                        ModifiedChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets or sets the location the note is store.
        /// </summary>
        public NoteStorageLocations StoreLocation
        {
            get { return m_Store; }
            set
            {
                if (m_Store != value)
                {
                    m_Store = value;
                    HasChanges = true;
                    
                    if (StoreLocationChanged != null)
                        StoreLocationChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this one does not check for change, mark HasChanges or raise
        /// any event.
        /// </summary>
        public SyntaxSettings LanguageSettings
        {
            get { return m_LanguageSettings; }
            set
            {
                m_LanguageSettings = value;
            }
        }

        #endregion

        #region - Public Methods -

        #region IEquatable<Note> Members

        public bool Equals(Note other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Notes are keyed by name: two notes count as equal when their names match, whatever
            // their bodies. Equals(object) and GetHashCode are not overridden here.
            return string.Equals(Name, other.Name);
        }

        #endregion

        #endregion
    }

}
