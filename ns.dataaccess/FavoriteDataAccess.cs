/*
 * Stores, lists and removes Favorite objects through the shared db4o container inherited from
 * DataAccessBase. Save binds the favorite's note to a stored note with the same name before it
 * stores and commits. Delete(Favorite) removes every stored favorite that matches on both name and
 * note. Delete(Note) finds the favorites that point at a note and removes each one through
 * Delete(Favorite).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Db4objects.Db4o;
using ns.businessobjects;
using baselogic;

namespace ns.dataaccess
{
    public class FavoriteDataAccess : DataAccessBase
    {
        public FavoriteDataAccess(string a_DatabaseFile) : base(a_DatabaseFile) { }
        public void  Save(Favorite a_Favorite)
        {
            // Each FavoriteDataAccess opens the file anew, so the favorite's note is bound to the
            // stored note of its name.
            BindToStored<Note>(a_Favorite.Note, currentNote => a_Favorite.Note != null && string.Equals(currentNote.Name, a_Favorite.Note.Name));
            m_DataConnection.Store(a_Favorite);
            m_DataConnection.Commit();
        }
        public BusinessObjectCollection<Favorite> GetAll()
        {
            // Passing a Type to QueryByExample returns every stored Favorite.
            IObjectSet result = m_DataConnection.QueryByExample(typeof(Favorite));
            BusinessObjectCollection<Favorite> resultCollection = new BusinessObjectCollection<Favorite>();
            foreach(Favorite fav in result)
            {
                resultCollection.Add(fav);
            }
            return resultCollection;
        }
        public void Delete(Favorite a_Favorite)
        {
            // The flags are set on the passed object even when the query finds no stored copy to
            // delete.
            a_Favorite.MarkedForDeletion = true;
            a_Favorite.IsPersisted = false;
           IList<Favorite> resultCollection = m_DataConnection.Query<Favorite>(currentFavorite =>
            {
                bool success = string.Equals(currentFavorite.Name, a_Favorite.Name);
                // A stored favorite whose note is null never matches, whatever its name.
                success &= currentFavorite.Note != null && currentFavorite.Note.Equals(a_Favorite.Note);
                return success;
            });
             foreach(Favorite removeFavorite in resultCollection)
            {
                m_DataConnection.Delete(removeFavorite);
            }
          
            m_DataConnection.Commit();

        }

        public void Delete(Note a_Note)
        {
           
           IList<Favorite> resultCollection = m_DataConnection.Query<Favorite>(currentFavorite =>
            {
                return currentFavorite.Note!=null && currentFavorite.Note.Equals(a_Note);
            });
             foreach(Favorite favorite in resultCollection)
            {
                // Each call commits on its own, so three matching favorites lead to three commits.
                Delete(favorite);
            }
          

             
        }
    }
}
