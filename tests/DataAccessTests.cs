/*
 * Runs NoteDataAccess, FavoriteDataAccess and LanguageSupportDataAccess against a database file in
 * a temporary folder. The tests cover replacing a note saved under the same name, queries by
 * pattern and by example, deletion, notes stored as files, favorites, connection state and stored
 * languages. Several tests open a second data-access object on the same file to prove that data
 * was really written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ns.businessobjects;
using ns.dataaccess;
using Xunit;

namespace nsquared.Tests
{
    public class DataAccessTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder and database
        /// file.
        /// </summary>
        readonly string m_Folder = Path.Combine(Path.GetTempPath(), "nsq" + Guid.NewGuid().ToString("N"));
        string DatabaseFile { get { return Path.Combine(m_Folder, "data.nsdb"); } }

        public DataAccessTests()
        {
            Directory.CreateDirectory(m_Folder);
        }

        /// <summary>
        /// Takes names and bodies in pairs, so an odd count throws when it reads the missing body.
        /// </summary>
        NoteDataAccess SavedNotes(params string[] a_NamesAndBodies)
        {
            var notes = new NoteDataAccess(DatabaseFile);
            for (int i = 0; i < a_NamesAndBodies.Length; i += 2)
            {
                notes.Save(new Note(a_NamesAndBodies[i], a_NamesAndBodies[i + 1]));
            }
            return notes;
        }

        [Fact]
        public void Save_OfASameNamedNote_UpdatesTheStoredOne()
        {
            SavedNotes("plan", "first", "other", "x");
            // Saving "plan" again through a new data-access object replaces its body, so the count
            // stays at two.
            var notes = SavedNotes("plan", "second");

            var plan = new NoteDataAccess(DatabaseFile).Get().Single(n => n.Name == "plan");
            Assert.Equal("second", plan.Body);
            Assert.True(plan.IsPersisted);
            Assert.Equal(2, notes.Get().Count);
        }

        [Fact]
        public void Get_ByBodyPatternAndByPropertyNames()
        {
            var notes = SavedNotes("a", "apples and pears", "b", "plums", "c", "plums");

            Assert.Equal(new[] { "a" }, notes.Get(new Regex("pear")).Select(n => n.Name));
            // Only the listed properties are compared, so the "?" name does not matter and both
            // notes with body "plums" match.
            Assert.Equal(new[] { "b", "c" }, notes.Get(new Note("?", "plums"), new[] { "Body" }).Select(n => n.Name).OrderBy(n => n));
            Assert.Equal(new[] { "b" }, notes.Get(new Note("b", "plums"), "Body", "Name").Select(n => n.Name));
            Assert.Empty(notes.Get(new Note("b", "apples and pears"), "Body", "Name"));
            // With no property names given, no note matches.
            Assert.Empty(notes.Get(new Note("b", "plums")));
            Assert.Equal("plums", notes.Get(new Note("c", null), "Name").Body);
            // The single-name lookup returns one note or null; the example's storage location also
            // counts, so FileSystem finds nothing.
            Assert.Null(notes.Get(new Note("c", null, DateTime.Now, NoteStorageLocations.FileSystem), "Name"));
        }

        [Fact]
        public void Delete_RemovesTheStoredNote()
        {
            var notes = SavedNotes("a", "1", "b", "2");
            // Deletion matches on the name, so the differing body does not matter.
            notes.Delete(new Note("a", "?"));

            Assert.Equal(new[] { "b" }, new NoteDataAccess(DatabaseFile).Get().Select(n => n.Name));
        }

        [Fact]
        public void FileSystemNotes_RoundTripThroughTheirFile()
        {
            var notes = new NoteDataAccess(DatabaseFile);
            string file = Path.Combine(m_Folder, "note.txt");
            // For a FileSystem note the name is the file path, and the body goes into that file
            // instead of the database.
            var note = new Note(file, "on disk", new DateTime(2021, 5, 6), NoteStorageLocations.FileSystem);
            notes.Save(note);

            var read = notes.Get(file);
            // TrimEnd allows for a line ending added when the file is written.
            Assert.Equal("on disk", read.Body.TrimEnd());
            Assert.Equal(NoteStorageLocations.FileSystem, read.StoreLocation);
            // Get with no arguments lists only notes stored in the database.
            Assert.Empty(notes.Get());

            notes.Delete(note);
            Assert.False(File.Exists(file));
            Assert.Null(notes.Get(file));
        }

        [Fact]
        public void Favorites_AreSavedListedAndDeletedByFavoriteOrByNote()
        {
            SavedNotes("a", "1", "b", "2");
            var a = new NoteDataAccess(DatabaseFile).Get().Single(n => n.Name == "a");
            var favorites = new FavoriteDataAccess(DatabaseFile);
            favorites.Save(new Favorite(a) { Name = "first" });
            favorites.Save(new Favorite(a) { Name = "second" });
            // The third favorite refers to a note that was never saved, and saving the favorite
            // must not add that note.
            favorites.Save(new Favorite(new Note("b", "2")) { Name = "third" });

            favorites = new FavoriteDataAccess(DatabaseFile);
            Assert.Equal(new[] { "first", "second", "third" }, favorites.GetAll().Select(f => f.Name).OrderBy(n => n));
            Assert.Equal(2, new NoteDataAccess(DatabaseFile).Get().Count);

            // Deleting by note removes every favorite that refers to it.
            favorites.Delete(new Note("a", "1"));
            Assert.Equal(new[] { "third" }, favorites.GetAll().Select(f => f.Name));
            var third = favorites.GetAll().Single();
            favorites.Delete(third);
            // Deleting one favorite also marks that object for deletion.
            Assert.True(third.MarkedForDeletion);
            Assert.Empty(favorites.GetAll());
        }

        [Fact]
        public void ConnectionState_FollowsOpenAndClose()
        {
            var notes = new NoteDataAccess(DatabaseFile);
            // The constructor opens the connection, and Close must report it closed.
            Assert.Equal(DatabaseConnectionState.Open, notes.ConnectionState);
            notes.Close();
            Assert.Equal(DatabaseConnectionState.Closed, notes.ConnectionState);
        }

        [Fact]
        public void Languages_AreKeptWithTheirKeywords_AndNotesOwnSettingsAreLeftOut()
        {
            SavedNotes("a", "1");
            var language = new SyntaxSettings { LanguageName = "C", CommentChars = "//" };
            language.Keywords.Add("int");
            LanguageSupportDataAccess.Instance.Save(language);
            language.Keywords.Add("return");
            // The second save updates the same language with both keywords rather than adding
            // another language.
            LanguageSupportDataAccess.Instance.Save(language);

            new NoteDataAccess(DatabaseFile);
            // After the database is opened again, exactly one language comes back, with its
            // keywords in the order they were added.
            var saved = LanguageSupportDataAccess.Instance.GetAll().Single();
            Assert.Equal("C", saved.LanguageName);
            Assert.Equal(new[] { "int", "return" }, saved.Keywords);
        }
    }
}
