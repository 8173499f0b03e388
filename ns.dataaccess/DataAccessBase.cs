/*
 * Keeps one db4o object container in a static field that every data-access subclass shares, so all
 * instances read and write through whichever file was opened last. The file constructor closes any
 * container already held, turns off file locking in the global db4o configuration and then opens
 * the given file. The other constructor adopts a container from the caller. Subclasses query and
 * store through m_DataConnection and call BindToStored before they store objects read under an
 * earlier container.
 */
using System;
using System.Collections.Generic;
using Db4objects.Db4o;
using Db4objects.Db4o.Config;

namespace ns.dataaccess
{
    public abstract class DataAccessBase
    {
        #region variables
        private string m_DataBaseFile;
        /// <summary>
        /// Static, so opening a file from one instance replaces the container for every other
        /// instance as well.
        /// </summary>
        protected static IObjectContainer m_DataConnection;
        #endregion 
        #region constructors
        protected DataAccessBase(string a_DatabaseFile)
        {
            m_DataBaseFile = a_DatabaseFile;
            // The previous container is closed before the shared field is overwritten by Open.
            if (m_DataConnection != null)
            {
                this.Close();
            }
            Db4oFactory.Configure().LockDatabaseFile(false);
            this.Open();
        }
        /// <summary>
        /// Takes an already open container without setting m_DataBaseFile, so DataBaseFile returns
        /// null for this instance.
        /// </summary>
        protected internal DataAccessBase(IObjectContainer a_Connection)
        {
            m_DataConnection = a_Connection;
        }

        #endregion 
        #region properties
        public string DataBaseFile { get { return m_DataBaseFile; } }
        #endregion 
        #region methods
        public virtual void Close()
        {
            m_DataConnection.Close();
        }

        public virtual void Open()
        {
            m_DataConnection = Db4oFactory.OpenFile(m_DataBaseFile);
        }

        /// <summary>
        /// An object read before the file was opened again is unknown to this container; it is
        /// bound to the stored object it stands for, so storing it does not store it a second time.
        /// </summary>
        protected void BindToStored<T>(T a_Object, Predicate<T> a_StandsFor)
        {
            IList<T> stored = m_DataConnection.Query<T>(a_StandsFor);
            // Binding happens only when a match exists and the object is not yet known to this
            // container; the ID of the first match is used.
            if (stored.Count > 0 && !m_DataConnection.Ext().IsStored(a_Object))
            {
                m_DataConnection.Ext().Bind(a_Object, m_DataConnection.Ext().GetID(stored[0]));
            }
        }
        #endregion
        #region convenience methods
        public DatabaseConnectionState ConnectionState {
            get
            {
                if (m_DataConnection.Ext().IsClosed())
                {
                    return DatabaseConnectionState.Closed;
                }
                return DatabaseConnectionState.Open;
            }
        }
        #endregion  
    }

    public enum DatabaseConnectionState
    {
        Open = 0,
        Closed = 1
    }
}
