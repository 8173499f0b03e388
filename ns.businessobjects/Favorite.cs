using System;

namespace ns.businessobjects
{
    /// <summary>
    /// A bookmark that points at a note and carries a display name of its own, separate from the
    /// note's Name.
    /// </summary>
    public class Favorite : baselogic.BusinessObject
    {
        Note m_Note;
        string m_FavoriteName = String.Empty;

        /// <summary>
        /// Leaves Note null, so callers must check it before use.
        /// </summary>
        public Favorite()
            : base()
        {

        }

        /// <summary>
        /// The note can only be set here, because the Note property has no setter.
        /// </summary>
        public Favorite(Note a_Note)
            : this()
        {
            m_Note = a_Note;
        }

        #region - Public Properties -

        /// <summary>
        /// Gets the note related to the current Favorite
        /// </summary>
        public Note Note
        {
            get { return m_Note; }
        }

        /// <summary>
        /// Gets or sets the name of the favorite
        /// </summary>
        public string Name
        {
            get { return m_FavoriteName; }
            set { m_FavoriteName = value; }
        }

        #endregion
    }
}
