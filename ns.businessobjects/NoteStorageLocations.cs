namespace ns.businessobjects
{
    /// <summary>
    /// An ennumeration storage locations.  This is used to determine where a note is stored.
    /// </summary>
    public enum NoteStorageLocations
    {
        /// <summary>
        /// Database is the first member, so a note whose location is never set has this value.
        /// </summary>
        Database,
        FileSystem
    }

}
