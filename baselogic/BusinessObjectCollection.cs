using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace baselogic
{
    /// <summary>
    /// Custom Collection class that inherits from BindingList (IBindingList)
    /// to support sorting, event notification, CurrencyManager, and
    /// altered enumerator/type casting needs of the VOAs
    /// </summary>
    /// <typeparam name="ItemType">A BusinessObject collection type</typeparam>
    public class BusinessObjectCollection<ItemType>
        : BindingList<ItemType>, ITypedList
        where ItemType : BusinessObject, new()
    {
        private bool m_AllowEdit;
        private bool m_AllowNew;
        private bool m_AllowRemove;
        private PropertyDescriptorCollection m_SortProperties;

        #region Constructors
        /// <summary>
        /// Empty constructor for creating an empty collection
        /// </summary>
        public BusinessObjectCollection()
        {
            // An empty, non-null descriptor collection, so code that reads the sort properties
            // needs no null check.
            m_SortProperties = new PropertyDescriptorCollection(null);
        }

        /// <summary>
        /// Constructor that accepts an array of the same type as the
        /// items contained within this collection.
        /// </summary>
        /// <param name="items">Array of items to be added to this collection</param>
        public BusinessObjectCollection(ItemType[] items)
            : this()
        {
            // A null array throws ArgumentNullException from AddRange.
            AddRange(items);
        }

        #endregion

        #region Properties

        /// <summary>
        /// These flags are only stored here.
        /// </summary>
        public void SetListActions(bool allowEdit, bool allowNew, bool allowRemove)
        {
            m_AllowEdit = allowEdit;
            m_AllowNew = allowNew;
            m_AllowRemove = allowRemove;
        }

        #endregion

        #region Find()
        /// <summary>
        /// Search this collection for items matching the passed predicate
        /// </summary>
        /// <param name="match">Predicate that selects the items to return</param>
        /// <returns>New BusinessObjectCollection containing found items</returns>
        /// <remarks>
        /// If no items are found, the collection will be returned, but
        /// the collection.Count will be 0.
        /// </remarks>
        public BusinessObjectCollection<ItemType> Find(Predicate<ItemType> match)
        {
            BusinessObjectCollection<ItemType> retCollection = new BusinessObjectCollection<ItemType>();
            foreach ( ItemType item in this.Items )
            {
                // The result holds the same item instances, not copies, so editing a found item
                // changes it in this collection as well.
                if ( match(item) )
                    retCollection.Add(item);
            }
            return retCollection;
        }

        #endregion

        #region AddRange
        /// <summary>
        /// Add an array of ItemType's to this collection.
        /// </summary>
        /// <param name="items">Array of items to be added to this collection</param>
        public void AddRange(ItemType[] items)
        {
            if ( items == null )
            {
                throw new System.ArgumentNullException("items");
            }

            foreach ( ItemType item in items )
            {
                // Adds through BindingList.InsertItem, so each item raises ListChanged and bound
                // controls show it.
                this.Add(item);
            }
        }

        #endregion

        #region Sort
        /// <summary>
        /// Sort the items of the collection in place.
        /// </summary>
        /// <param name="comparer">Comparer class performs the comparison</param>
        public void Sort(Comparison<ItemType> comparer)
        {
            // Copies into an array, sorts it, then refills the list; Array.Sort is not stable, so
            // items that compare equal may change order.
            ItemType[] itemArray = ItemsToArray(0);
            Array.Sort(itemArray, comparer);
            // Clear raises a reset and the refill an ItemAdded per item, so bound controls show
            // the sorted order.
            this.Clear();
            AddRange(itemArray);
        }

        #region ItemsToArray
        /// <summary>
        /// Copy the items from the collection, into an ItemType[] array.
        /// </summary>
        /// <param name="dimension">Index in the array at which copying begins.</param>
        private ItemType[] ItemsToArray(int dimension)
        {
            ItemType[] returnArray = new ItemType[this.Items.Count];
            // The array is sized to Count, so any nonzero starting index overflows it; Sort passes
            // 0.
            this.Items.CopyTo(returnArray, dimension);
            return returnArray;
        }

        #endregion

        #endregion // Sort

        #region IsValidType
        /// <summary>
        /// Verify that the passed object is an instance of
        /// this collection's BusinessObject type.
        /// </summary>
        /// <param name="value">Value type to be validated.</param>
        private bool IsValidType(object value)
        {
            // An exact type match is required, so a subclass of ItemType is rejected; null is
            // accepted.
            return value == null || value.GetType() == typeof(ItemType);
        }

        #endregion

        #region ITypedList
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            PropertyDescriptorCollection returnProperties = null;
            if ( listAccessors == null )
            {
                // Without accessors the columns are the browsable properties of ItemType itself,
                // taken from its type rather than from any item, so an empty list still shows its
                // columns.
                returnProperties = TypeDescriptor.GetProperties(typeof(ItemType), new Attribute[] { new BrowsableAttribute(true) });
            }
            else
            {
                // For a child list only the first accessor is used, and the columns come from that
                // property's type.
                returnProperties = ListBindingHelper
                .GetListItemProperties(listAccessors[0].PropertyType);
            }
            return returnProperties;
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            // Returns the item type's name whatever accessors are passed.
            return typeof(ItemType).Name;
        }

        #endregion
    }
}
