using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace baselogic
{
	/// <summary>
	/// Lightweight object that encapsulates the processing rules
	/// pertaining to a transaction.
	/// </summary>
	/// <remarks>
	/// This object implements IEditableObject (http://tinyurl.com/fk8iz)
	/// to encapsulate the abilitiy to BeginEdit, CancelEdit, and EndEdit
	/// on a live instance of the object.
	/// This object also implements IComparable (http://tinyurl.com/2tvv8)
	/// to encapsulate the ability to compare itself to a like-typed object.
	/// </remarks>
    public abstract class BusinessObject : MarshalByRefObject, IEditableObject, IComparable, ICloneable
    {

        public delegate void RemoveMeEventHandler(BusinessObject sender, EventArgs e);

        protected Nullable<Int32> m_ID = null;
        protected Hashtable m_PreviousData;

        // Maintain state flags
        private bool m_HasChanges = false;
        protected bool m_StoredHasChanges;
        protected bool m_IsSelected;
        protected bool m_IsNew = false;
        protected bool m_MarkedForDeletion = false;
        protected Boolean? m_IsPersisted;
        protected bool m_IsEditing = false;
        protected EventArgs m_EventArgs;

        // Let external parties know when this object changes
        public event EventHandler IDChanged;
        public event EventHandler MarkedForDeletionChanged;
        public event EventHandler HasChangesChanged;
        // Remove a child object from the collection
        public event RemoveMeEventHandler RemoveMe;

        protected BusinessObject()
        {
            m_EventArgs = new EventArgs();
        }
        protected BusinessObject(Int32 _ID)
            : this()
        {
            m_ID = _ID;
        }

        #region IEditableObject Members

        protected virtual void BeginEdit()
        {
            // A second BeginEdit while editing is ignored, so the snapshot taken at the first call
            // is kept; a grid can call BeginEdit many times for one row.
            if ( !m_IsEditing )
            {
                StoreData();
                m_IsEditing = true;
            }
        }

        protected virtual void CancelEdit()
        {
            if ( m_IsEditing )
            {
                // Restores every writable property from the snapshot; those setters can raise
                // IDChanged or MarkedForDeletionChanged again during the restore.
                RestoreData();
                m_IsEditing = false;
                // A new object whose edit is cancelled is withdrawn by raising RemoveMe, so the
                // owning list can drop the half-created row.
                if ( m_IsNew )
                {
                    m_IsNew = false;
                    if ( RemoveMe != null )
                        RemoveMe(this, new EventArgs());
                }
            }
        }

        protected virtual void EndEdit()
        {
            // Commits by leaving the current values in place; the snapshot is not cleared, and
            // StoreData replaces it on the next edit.
            m_IsEditing = false;
            m_IsNew = false;
        }

        #endregion

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            BusinessObject comparee = obj as BusinessObject;
            if ( comparee != null )
                return ID.CompareTo(comparee.ID);
            return -1;
        }

        #endregion

        #region IEditableObject Members

        void IEditableObject.CancelEdit()
        {
            CancelEdit();
        }

        void IEditableObject.EndEdit()
        {
            EndEdit();
        }

        void IEditableObject.BeginEdit()
        {
            BeginEdit();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        ///     Create a clone of the current object, cloning any properties 
        ///     that are themselves <see cref="System.ICloneable" />.
        /// </summary>
        public virtual object Clone()
        {
            // The concrete type must have a public parameterless constructor, or CreateInstance
            // fails; every writable public property is copied, and a value whose declared type
            // implements ICloneable is cloned.
            BusinessObject cloned = Activator.CreateInstance(this.GetType()) as BusinessObject;
            PropertyInfo[] cloneProperties = cloned.GetType().GetProperties();
            ICloneable cloneable;
            Type iface;
            foreach ( PropertyInfo ppty in cloneProperties )
            {
                if ( ppty.CanWrite )
                {
                    iface = ppty.PropertyType.GetInterface("ICloneable", true);
                    if ( iface != null )
                    {
                        cloneable = ppty.GetValue(this, null) as ICloneable;
                        if ( cloneable != null )
                            ppty.SetValue(cloned, cloneable.Clone(), null);
                        else
                            ppty.SetValue(cloned, ppty.GetValue(this, null), null);
                    }
                    else
                        ppty.SetValue(cloned, ppty.GetValue(this, null), null);
                }
            }
            return cloned;
        }

        #endregion

        #region Properties

        /// <summary>Object's transaction ID.</summary>
        /// <remarks>
        /// Raises the IDChanged event when the ID value is changed.
        /// </remarks>
        public virtual Int32 ID
        {
            get
            {
                // -1 stands for "no ID yet", so a real ID of -1 cannot be told apart from an unset
                // one.
                if ( m_ID.HasValue )
                    return m_ID.Value;
                else
                    return -1;
            }
            set
            {
                // The first assignment always counts as a change, even when the value is -1,
                // because the backing field starts unset.
                if ( !m_ID.HasValue || value != m_ID.Value )
                {
                    // HasChangesChanged is not raised here; only IDChanged is.
                    m_HasChanges = true;
                    m_ID = value;
                    if ( IDChanged != null )
                        IDChanged(this, m_EventArgs);
                }
            }
        }

        /// <summary>Specify whether the object contains changes</summary>
        /// <remarks>
        /// When the value of this property is changed to <c>true</c>,
        /// the event HasChangesChanged is fired.
        /// </remarks>
        public virtual bool HasChanges
        {
            get
            {
                return m_HasChanges;
            }
            set
            {
                if ( value != m_HasChanges )
                    m_HasChanges = value;
                // The event fires on every assignment of true, even when the flag was already
                // true. Setting it to false never fires.
                if ( m_HasChanges )
                {
                    if ( HasChangesChanged != null )
                        HasChangesChanged(this, m_EventArgs);
                }
            }
        }

        /// <summary>Specify whether the object is persisted</summary>
        /// <remarks>
        /// Used when rendering the object view so the client knows if
        /// this object was retrieved from a proper database record.
        /// This property doesn't need to raise an event 
        /// because it's only used for display, not for internal logic.
        /// </remarks>
        public virtual bool IsPersisted
        {
            get
            {
                // An unset value reads as false.
                return m_IsPersisted.HasValue ? m_IsPersisted.Value : false;
            }
            set { m_IsPersisted = value; }
        }

        /// <summary>Object's selection state.</summary>
        public virtual bool Selected
        {
            get { return m_IsSelected; }
            set { m_IsSelected = value; }
        }

        /// <summary>Specify whether the object has been marked for deletion</summary>
        /// <remarks>
        /// When the value of this property is changed to <c>true</c>,
        /// the event MarkedForDeletionChanged is fired.
        /// </remarks>
        public virtual bool MarkedForDeletion
        {
            get { return m_MarkedForDeletion; }
            set
            {
                if ( m_MarkedForDeletion != value )
                {
                    m_MarkedForDeletion = value;
                    if ( MarkedForDeletionChanged != null )
                        MarkedForDeletionChanged(this, m_EventArgs);
                }
            }
        }

        /// <summary>Specify whether the object is new</summary>
        /// <remarks>
        /// Used when collections need to know if they should add a new
        /// object to their collection or update an existing one.
        /// We don't need to fire events because the IsNew status change
        /// always accompanies a HasChanges = true action.
        /// </remarks>
        public virtual bool IsNew
        {
            get
            {
                return m_IsNew;
            }
            set
            {
                m_IsNew = value;
            }
        }
        #endregion

        #region Transaction as temporary Hashtable
        /// <summary>
        /// Stores all data needed to copy from one object to another
        /// in the case that the object requires cancelling editing.
        /// </summary>
        protected virtual void StoreData()
        {
            if ( m_PreviousData == null )
            {
                // The snapshot is keyed by property name; clearing it first is needed because
                // Hashtable.Add throws on a duplicate key.
                m_PreviousData = new Hashtable();
            }
            else
            {
                m_PreviousData.Clear();
            }

            // HasChanges is saved separately so that RestoreData can put it back after the
            // restoring setters may have set it to true.
            m_StoredHasChanges = m_HasChanges;

            PropertyInfo[] props = this.GetType().GetProperties();
            object ppty;
            foreach ( PropertyInfo prop in props )
            {
                if ( prop.CanWrite )
                {
                    // Stores references, not copies, so changes made inside a mutable property
                    // value are not undone by CancelEdit.
                    ppty = prop.GetValue(this, null);
                    m_PreviousData.Add(prop.Name, ppty);
                }
            }
        }

        /// <summary>
        /// Copies data from a temporary object back to the current object.
        /// </summary>
        protected virtual void RestoreData()
        {
            if ( m_PreviousData != null )
            {
                PropertyInfo[] props = this.GetType().GetProperties();
                object ppty;
                foreach ( PropertyInfo prop in props )
                {
                    if ( prop.CanWrite )
                    {
                        ppty = m_PreviousData[prop.Name];
                        // A property missing from the snapshot reads as null here, and a
                        // value-typed property then fails to accept it.
                        prop.SetValue(this, ppty, null);
                    }
                }

                // Runs after the setters, which undoes any HasChanges = true that they set while
                // restoring.
                m_HasChanges = m_StoredHasChanges;
            }
        }
        #endregion
    }
}
