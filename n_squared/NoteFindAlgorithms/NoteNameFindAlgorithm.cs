/*
 * Filters a note collection down to the notes whose Name matches a regular expression, as an
 * override of NoteFindBase. The pattern is compiled once and then tested against each note through
 * the collection's Find predicate.
 */
using baselogic;
using ns.businessobjects;
using System.Text.RegularExpressions;

namespace n_squared.NoteFindAlgorithms
{
    class NoteNameFindAlgorithm : NoteFindBase
    {
        #region FindBase Overrides

        public override BusinessObjectCollection<Note> Find(BusinessObjectCollection<Note> sourceNotes, string regex)
        {
            // An invalid pattern throws ArgumentException here, before any note is tested.
            Regex expression = new Regex(regex);

            BusinessObjectCollection<Note> foundNotes = sourceNotes.Find(
                delegate(Note currentNote)
                {
                    return expression.IsMatch(currentNote.Name);
                }
            );

            return foundNotes;
        }

        public override string DisplayName
        {
            get { return "Note Name"; }
        }

        #endregion
    }
}
