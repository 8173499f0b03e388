/*
 * Pins down BusinessObject behaviour through Note. The tests cover IEditableObject snapshot and
 * rollback, the rules for change events, cloning, ordering by ID, and BusinessObjectCollection
 * finding, sorting, adding ranges and exposing typed columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using baselogic;
using ns.businessobjects;
using Xunit;

namespace nsquared.Tests
{
    public class BusinessObjectTests
    {
        [Fact]
        public void CancelEdit_RestoresEveryWritablePropertyAndHasChanges_EndEditKeepsThem()
        {
            var modified = new DateTime(2020, 1, 2);
            var note = new Note("name", "body", modified, NoteStorageLocations.FileSystem);
            IEditableObject edit = note;

            edit.BeginEdit();
            note.Name = "other";
            note.Body = "changed";
            note.StoreLocation = NoteStorageLocations.Database;
            note.MarkedForDeletion = true;
            // A second BeginEdit during an edit must not retake the snapshot; if it did,
            // CancelEdit would restore the edited values.
            edit.BeginEdit();
            Assert.True(note.HasChanges);
            edit.CancelEdit();

            // Rollback covers HasChanges as well as the data, and leaves Modified as it was
            // constructed.
            Assert.Equal(new object[] { "name", "body", modified, NoteStorageLocations.FileSystem, false, false },
                new object[] { note.Name, note.Body, note.Modified, note.StoreLocation, note.MarkedForDeletion, note.HasChanges });

            edit.BeginEdit();
            note.Name = "kept";
            edit.EndEdit();
            // After EndEdit commits, a CancelEdit with no new BeginEdit has nothing to roll back.
            edit.CancelEdit();
            Assert.Equal("kept", note.Name);
        }

        [Fact]
        public void CancelEdit_OfANewObject_RaisesRemoveMe_AndOnlyOnce()
        {
            var removed = new List<BusinessObject>();
            var note = new Note("new") { IsNew = true };
            note.RemoveMe += (sender, e) => removed.Add(sender);
            IEditableObject edit = note;

            edit.BeginEdit();
            // Cancelling the first edit of a new object raises RemoveMe and clears IsNew, so the
            // second cancel raises nothing.
            edit.CancelEdit();
            edit.BeginEdit();
            edit.CancelEdit();

            Assert.Same(note, removed.Single());
            Assert.False(note.IsNew);
        }

        [Fact]
        public void ChangeEvents_FollowTheirRules()
        {
            var note = new Note("n");
            int hasChanges = 0, ids = 0, deletions = 0;
            note.HasChangesChanged += (s, e) => hasChanges++;
            note.IDChanged += (s, e) => ids++;
            note.MarkedForDeletionChanged += (s, e) => deletions++;

            note.HasChanges = true;
            note.HasChanges = true;
            note.HasChanges = false;
            // Only real changes count: true, then true again, then false raises HasChangesChanged
            // twice.
            Assert.Equal(2, hasChanges);

            Assert.Equal(-1, note.ID);
            note.ID = -1;
            note.ID = -1;
            note.ID = 4;
            // The test requires exactly two IDChanged events for the assignments -1, -1 and 4, and
            // requires the ID change to set HasChanges.
            Assert.Equal(2, ids);
            Assert.True(note.HasChanges);

            note.MarkedForDeletion = true;
            note.MarkedForDeletion = true;
            // Setting the same MarkedForDeletion value again raises no second event.
            Assert.Equal(1, deletions);
        }

        [Fact]
        public void Clone_CopiesEveryWritableProperty_AndClonesCloneableOnes()
        {
            var modified = new DateTime(2020, 1, 2);
            var note = new Note("name", "body", modified, NoteStorageLocations.FileSystem) { ID = 7, IsPersisted = true };
            // Cleared before cloning, so the clone must report false too.
            note.HasChanges = false;
            var clone = (Note)note.Clone();

            Assert.NotSame(note, clone);
            // LanguageSettings is cloned rather than shared, so the clone can be edited without
            // touching the original.
            Assert.NotSame(note.LanguageSettings, clone.LanguageSettings);
            Assert.Equal(new object[] { "name", "body", modified, NoteStorageLocations.FileSystem, 7, true, false },
                new object[] { clone.Name, clone.Body, clone.Modified, clone.StoreLocation, clone.ID, clone.IsPersisted, clone.HasChanges });
        }

        [Fact]
        public void CompareTo_OrdersByID()
        {
            IComparable first = new Note { ID = 1 };
            Assert.True(first.CompareTo(new Note { ID = 2 }) < 0);
            Assert.True(first.CompareTo(new Note { ID = 0 }) > 0);
            // Comparing with anything other than a business object gives -1.
            Assert.Equal(-1, first.CompareTo("not a business object"));
        }

        [Fact]
        public void Collection_FindsSortsAndAddsRanges()
        {
            var a = new Note("a") { ID = 3 };
            var b = new Note("b") { ID = 1 };
            var c = new Note("c") { ID = 2 };
            var notes = new BusinessObjectCollection<Note>(new[] { a, b, c });

            Assert.Same(b, notes.Find(n => n.Name == "b").Single());
            Assert.Empty(notes.Find(n => n.Name == "z"));

            var changes = new List<ListChangedType>();
            notes.ListChanged += (s, e) => changes.Add(e.ListChangedType);
            notes.Sort((x, y) => x.ID.CompareTo(y.ID));
            Assert.Equal(new[] { b, c, a }, notes);
            // Sort signals a Reset first, so a bound control redraws the whole list.
            Assert.Equal(ListChangedType.Reset, changes.First());

            changes.Clear();
            notes.AddRange(new[] { new Note("d") });
            Assert.Equal(4, notes.Count);
            // Adding a range of one item raises exactly one ItemAdded.
            Assert.Equal(ListChangedType.ItemAdded, Assert.Single(changes));
            Assert.Throws<ArgumentNullException>(() => notes.AddRange(null));
        }

        [Fact]
        public void Collection_BindsColumnsOfItsItemTypeEvenWhenEmpty()
        {
            // Even an empty collection reports Note's properties as columns and uses the item
            // type's name as its list name, so a bound grid gets columns before any rows exist.
            ITypedList typed = new BusinessObjectCollection<Note>();
            var columns = typed.GetItemProperties(null).Cast<PropertyDescriptor>().Select(p => p.Name).ToList();

            Assert.Contains("Name", columns);
            Assert.Contains("Body", columns);
            Assert.Equal("Note", typed.GetListName(null));
        }
    }
}
