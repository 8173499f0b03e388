/*
 * Saves, deletes and loads Note objects, either in the shared db4o container or as plain text
 * files, chosen by each note's StoreLocation. A database save looks up a stored note with the same
 * name. If one exists, its body, language and modified time are copied onto it; otherwise the note
 * is stored as new. A file save writes the body to a file named by the note and sets the file's
 * write time. The container Get overloads return notes by type, by a regex on the body, or by
 * equality of named properties through reflection, and mark each one persisted and not new.
 * Get(string) reads a note back from a file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Reflection;
using System.IO;
using Db4objects.Db4o;
using baselogic;
using ns.businessobjects;

namespace ns.dataaccess
{
    public class NoteDataAccess : DataAccessBase
    {
        public NoteDataAccess(string DatabaseFile) : base(DatabaseFile) { }
        
        #region methods
        public void Save(Note note)
        {
            if (null == note) { throw new ArgumentNullException("note"); }
            // Set before the write so the caller sees the saved state; on failure the catch
            // marks the note unsaved and changed again and passes the error on.
            note.IsPersisted = true;
            note.HasChanges = false;
            try
            {
                //SaveToDB
                if (note.StoreLocation == NoteStorageLocations.Database) 
                {
                    // The note's language is bound to the stored language of its name.
                    SyntaxSettings language = note.LanguageSettings;
                    BindToStored<SyntaxSettings>(language, settings => language != null && !string.IsNullOrEmpty(language.LanguageName) && string.Equals(settings.LanguageName, language.LanguageName));
                    // Notes match by name only, so saving a note whose name is already stored
                    // updates that object instead of adding a second one; only the first match is
                    // changed.
                    IList<Note> result = m_DataConnection.Query<Note>(currentNote => { return string.Equals(currentNote.Name,note.Name); });
                    if (result != null && result.Count > 0)
                    {
                        Note updateNote = result[0];
                        updateNote.Body = note.Body;
                        updateNote.LanguageSettings = note.LanguageSettings;
                        updateNote.Modified = note.Modified;
                        // In this branch the stored object is updated in place and the caller's
                        // note object is not stored itself.
                        m_DataConnection.Store(updateNote);
                    }
                    else
                    {
                        m_DataConnection.Store(note);
                    }
                    m_DataConnection.Commit();
                }
                else
                {
                    SaveToFileSystem(note); 
                }
            }
            catch(Exception)
            {
                note.IsPersisted = false;
                note.HasChanges = true;
                throw;
            }
        }
        private void SaveToFileSystem(Note note)
        {
            // FileMode.Create overwrites an existing file of that name; note.Name serves as the
            // path, so a relative name resolves against the current directory.
            using (FileStream ostream = File.Open(note.Name, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(ostream))
                {
                    // WriteLine appends a line terminator, so a body written here and read back by
                    // Get(string) ends with that extra terminator.
                    writer.WriteLine(note.Body);
                    writer.Close();
                }
                ostream.Close();
            }
            // The last write time is set to Modified, which Get(string) reads back as Modified.
            File.SetLastWriteTime(note.Name, note.Modified);
        }
        public void Delete(Note note)
        {
            // Database notes are found by Equals against each stored note; file notes are removed
            // by the path in Name, and File.Delete does nothing when no such file exists.
            if (note.StoreLocation == NoteStorageLocations.Database) 
            {
                note.MarkedForDeletion = true;
                note.IsPersisted = false;

                IList<Note> resultCollection = m_DataConnection.Query<Note>(currentNote => { return currentNote.Equals(note); });
                foreach(Note dbNote in resultCollection)
                {
                    m_DataConnection.Delete(dbNote);
                }
                
                m_DataConnection.Commit();
            }
            else
            {
                File.Delete(note.Name);
            }
            note.IsPersisted = false;
        }

        public BusinessObjectCollection<Note> Get()
        {
            BusinessObjectCollection<Note> resultCollection = new BusinessObjectCollection<Note>();
            // Passing a Type to QueryByExample returns every stored Note.
            IObjectSet result = m_DataConnection.QueryByExample(typeof(Note));
            foreach (Note note in result)
            {
                note.IsPersisted = true;
                note.IsNew = false;
                resultCollection.Add(note);
            }
            return resultCollection;
        }
        public BusinessObjectCollection<Note> Get(Regex regEx)
        {
            // Every stored note is tested, and an unanchored pattern matches anywhere in the body.
            IList<Note> result = m_DataConnection.Query<Note>(n => { return regEx.IsMatch(n.Body); });
            BusinessObjectCollection<Note> resultCollection = new BusinessObjectCollection<Note>();
            foreach (Note note in result)
            {
                note.IsPersisted = true;
                note.IsNew = false;
                resultCollection.Add(note);
            }
            return resultCollection;
        }
        /// <summary>
        /// Returns the first database note that equals this one on the named property, or null; a
        /// note stored in the file system always gives null here.
        /// </summary>
        public Note Get(Note note, string FilterByPropertyName)
        {
            Note result = null;
            if (note.StoreLocation == NoteStorageLocations.Database) 
            {
                IList<Note> resultCollection = Get(note, new string[] { FilterByPropertyName});
                result = resultCollection.Count > 0 ? resultCollection[0] : null;
            }
           if(null!=result)
           {
               result.IsPersisted = true;
               result.IsNew = false;
           }
           return result;
        }
        public Note Get(string fileName)
        {
             // A missing file gives null rather than an exception, and IsNew is left untouched
             // here, unlike in the container overloads.
             if (File.Exists(fileName))
             {
                FileInfo info = new FileInfo(fileName);
                using (StreamReader reader = File.OpenText(fileName))
                {
                    Note retVal =  new Note(fileName, reader.ReadToEnd(), info.LastWriteTime, NoteStorageLocations.FileSystem);
                    retVal.IsPersisted = true;
                    reader.Close();
                  return retVal;
                }
            }
            return null;
        }

        public BusinessObjectCollection<Note> Get(Note queryNote, params string[] FilterByPropertyNames)
        {
            IList<Note> result = m_DataConnection.Query<Note>(currentNote =>
            {
                bool success = false;
                // A note matches only when every named property is equal; with no names nothing
                // matches.
                foreach (string FilterByPropertyName in FilterByPropertyNames)
                {
                    // Properties are looked up on the runtime types, so a name missing on either
                    // note makes the match fail.
                    PropertyInfo queryProperty = queryNote.GetType().GetProperty(FilterByPropertyName);
                    PropertyInfo currentProperty = currentNote.GetType().GetProperty(FilterByPropertyName);
                    if (null != queryProperty && null != currentProperty)
                    {
                        success = queryProperty.GetValue(queryNote, null).Equals(currentProperty.GetValue(currentNote, null));
                    }
                    else { success = false; }
                    // The first mismatch ends the loop with success false, which rejects the note.
                    if (!success) { break; }
                }
                return success;
            });
            BusinessObjectCollection<Note> resultCollection = new BusinessObjectCollection<Note>();
            foreach (Note note in result)
            {
                note.IsPersisted = true;
                note.IsNew = false;
                resultCollection.Add(note);
            }
            return resultCollection;
        }
        #endregion
    }
}
