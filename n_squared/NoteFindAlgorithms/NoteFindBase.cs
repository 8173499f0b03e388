using baselogic;
using ns.businessobjects;

namespace n_squared.NoteFindAlgorithms
{
    /// <summary>
    /// A way of narrowing a list of notes by a regular expression.
    /// </summary>
    public abstract class NoteFindBase
    {
        public abstract BusinessObjectCollection<Note> Find(BusinessObjectCollection<Note> sourceNotes, string regex);

        /// <summary>
        /// The name shown to the user for this way of searching.
        /// </summary>
        public abstract string DisplayName { get; }
    }
}
