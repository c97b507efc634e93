/*
 * Wraps a BindingList of entities so that caller-supplied validation delegates can vet adds and
 * removes before they reach the inner list. Add and Insert both pass through PrepareToAdd. It runs
 * the add delegate and throws with every error message if any come back; otherwise it stamps the
 * list's parent onto the item. Remove(T) does the same check with the remove delegate. The parent
 * and both delegates are not serialized, so a deserialized list accepts items unchecked and sets
 * their Parent to null until they are set again. Most other members forward straight to the inner
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    [Serializable]
    public class ValidationAwareList<T> : IValidationAwareList<T>, IBindingList where T : ISequoiaEntity
    {
        #region Private Fields

        /// <summary>
        /// The only serialized field. Every read, write and IBindingList feature is delegated to
        /// it, so its ListChanged events are the ones subscribers of this list receive.
        /// </summary>
        private readonly BindingList<T> m_RealList;
        
        /// <summary>
        /// Run on each item before Add or Insert; a non-empty result blocks the item. Null means
        /// items are accepted without checks.
        /// </summary>
        [NonSerialized]
        private Func<T, IEnumerable<IValidationError>> m_ValidationAddDelegate;

        /// <summary>
        /// Run before Remove(T); any error returned stops the removal. Null means removal goes
        /// ahead unchecked.
        /// </summary>
        [NonSerialized]
        private Func<T, IEnumerable<IValidationError>> m_ValidationRemoveDelegate;

        /// <summary>
        /// Assigned to each item's Parent as it is accepted; null until SetParent is called,
        /// including after deserialization.
        /// </summary>
        [NonSerialized]
        private ISequoiaEntity m_Parent;

        [NonSerialized]
        private bool m_ItemsChecked;

        #endregion

        #region Public Properties

        /// <summary>
        /// True only when both the add and remove delegates are set; one alone is not enough.
        /// </summary>
        public bool ValidationDelegateSet
        {
            get { return m_ValidationAddDelegate != null && m_ValidationRemoveDelegate != null; }
        }

        public bool ItemsChecked
        {
            get
            {
                return m_ItemsChecked;
            }
            set
            {
                m_ItemsChecked = value;
            }
        }

        /// <summary>
        /// Exposes the inner BindingList itself, so changes made through it skip the validation
        /// delegates and parent stamping.
        /// </summary>
        public ICollection UnderlyingList
        {
            get { return m_RealList; }
        }

        #endregion

        #region Constructor

        public ValidationAwareList()
        {
            m_RealList = new BindingList<T>();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Only affects items added afterwards; items already in the list keep whatever Parent they
        /// had.
        /// </summary>
        public void SetParent(ISequoiaEntity parent)
        {
            m_Parent = parent;
        }

        public void SetAddDelegate(Func<T, IEnumerable<IValidationError>> validationDelegate)
        {
            m_ValidationAddDelegate = validationDelegate;
        }

        public void SetRemoveDelegate(Func<T, IEnumerable<IValidationError>> validationDelegate)
        {
            m_ValidationRemoveDelegate = validationDelegate;
        }

        #endregion

        #region IEnumerable<T>

        public IEnumerator<T> GetEnumerator()
        {
            return m_RealList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region ICollection<T> Members

        /// <summary>
        /// Validation runs before the item is stored, so a rejected item never enters the list and
        /// raises no ListChanged event.
        /// </summary>
        public void Add(T item)
        {
            PrepareToAdd(item);
            m_RealList.Add(item);
        }

        /// <summary>
        /// Shared by Add and Insert. Throws InvalidOperationException when the add delegate reports
        /// errors. item.Parent is overwritten with the list's parent only on success, or when no
        /// delegate is set.
        /// </summary>
        private void PrepareToAdd(T item)
        {
            if (m_ValidationAddDelegate == null)
            {
                item.Parent = m_Parent;
                return;
            }
            
            // Materialised once so that Any and the loop below do not enumerate the delegate's
            // sequence again.
            IList<IValidationError> validationErrors = m_ValidationAddDelegate(item).ToList();

            if (validationErrors.Any())
            {
                StringBuilder sb = new StringBuilder();

                foreach (IValidationError error in validationErrors)
                {
                    sb.AppendLine(error.ErrorMessage);
                }

                // Each message ends with its own newline: two errors "A" and "B" give a two-line
                // message, A then B.
                throw new InvalidOperationException(sb.ToString());
            }

            item.Parent = m_Parent;
        }

        /// <summary>
        /// Returns the new item's index, which is the last slot: adding to a list of 3 items leaves
        /// 4, so 3 is returned. A value that is not a T fails the cast with InvalidCastException
        /// before any validation.
        /// </summary>
        int IList.Add(object value)
        {
            Add((T) value);
            return m_RealList.Count - 1;
        }

        bool global::System.Collections.IList.Contains(object value)
        {
            return ((IList) m_RealList).Contains(value);
        }

        /// <summary>
        /// Empties the inner list directly; the remove delegate is not consulted for the items
        /// removed.
        /// </summary>
        public void Clear()
        {
            m_RealList.Clear();
        }

        int global::System.Collections.IList.IndexOf(object value)
        {
            return ((IList) m_RealList).IndexOf(value);
        }

        void global::System.Collections.IList.Insert(int index, object value)
        {
            Insert(index, (T) value);
        }

        /// <summary>
        /// Forwards to the inner list directly, so the remove delegate that Remove(T) runs is not
        /// run here.
        /// </summary>
        void global::System.Collections.IList.Remove(object value)
        {
            ((IList) m_RealList).Remove(value);
        }

        public bool Contains(T item)
        {
            return m_RealList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            m_RealList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Returns false, as the inner list does, when the item is absent. If a remove delegate is
        /// set, it still runs first and can throw even for an absent item.
        /// </summary>
        public bool Remove(T item)
        {
            if (m_ValidationRemoveDelegate == null)
            {
                return m_RealList.Remove(item);
            }
            
            IList<IValidationError> validationErrors = m_ValidationRemoveDelegate(item).ToList();

            if (validationErrors.Any())
            {
                StringBuilder sb = new StringBuilder();

                foreach (IValidationError error in validationErrors)
                {
                    sb.AppendLine(error.ErrorMessage);
                }

                throw new InvalidOperationException(sb.ToString());
            }

            return m_RealList.Remove(item);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection) m_RealList).CopyTo(array, index);
        }

        public int Count
        {
            get { return m_RealList.Count; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection) m_RealList).SyncRoot; }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection) m_RealList).IsSynchronized; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return ((IList) m_RealList).IsFixedSize; }
        }

        #endregion

        #region IList<T> Members

        public int IndexOf(T item)
        {
            return m_RealList.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            PrepareToAdd(item);
            m_RealList.Insert(index, item);
        }

        /// <summary>
        /// Index-based removal goes straight to the inner list without the remove delegate.
        /// </summary>
        public void RemoveAt(int index)
        {
            m_RealList.RemoveAt(index);
        }

        object IList.this[int index]
        {
            get { return ((IList) m_RealList)[index]; }
            set { ((IList) m_RealList)[index] = value; }
        }

        public T this[int index]
        {
            get { return m_RealList[index]; }
            // Replacing an element by index goes straight to the inner list: neither delegate runs
            // and the new item's Parent is not set.
            set { m_RealList[index] = value; }
        }

        #endregion

        #region IBindingList Members

        /// <summary>
        /// Creates the new item through the inner BindingList, bypassing the add delegate and
        /// parent stamping.
        /// </summary>
        object IBindingList.AddNew()
        {
            return ((IBindingList) m_RealList).AddNew();
        }

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
            ((IBindingList) m_RealList).AddIndex(property);
        }

        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            ((IBindingList) m_RealList).ApplySort(property, direction);
        }

        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            return ((IBindingList) m_RealList).Find(property, key);
        }

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
            ((IBindingList) m_RealList).RemoveIndex(property);
        }

        void IBindingList.RemoveSort()
        {
            ((IBindingList) m_RealList).RemoveSort();
        }

        bool IBindingList.AllowNew
        {
            get { return ((IBindingList) m_RealList).AllowNew; }
        }

        bool IBindingList.AllowEdit
        {
            get { return ((IBindingList) m_RealList).AllowEdit; }
        }

        bool IBindingList.AllowRemove
        {
            get { return ((IBindingList) m_RealList).AllowRemove; }
        }

        bool IBindingList.SupportsChangeNotification
        {
            get { return ((IBindingList) m_RealList).SupportsChangeNotification; }
        }

        bool IBindingList.SupportsSearching
        {
            get { return ((IBindingList) m_RealList).SupportsSearching; }
        }

        bool IBindingList.SupportsSorting
        {
            get { return ((IBindingList) m_RealList).SupportsSorting; }
        }

        bool IBindingList.IsSorted
        {
            get { return ((IBindingList) m_RealList).IsSorted; }
        }

        PropertyDescriptor IBindingList.SortProperty
        {
            get { return ((IBindingList) m_RealList).SortProperty; }
        }

        ListSortDirection IBindingList.SortDirection
        {
            get { return ((IBindingList) m_RealList).SortDirection; }
        }

        /// <summary>
        /// Handlers are attached to the inner list's event, so the inner list is the sender they
        /// receive.
        /// </summary>
        event ListChangedEventHandler IBindingList.ListChanged
        {
            add { ((IBindingList) m_RealList).ListChanged += value; }

            remove { ((IBindingList) m_RealList).ListChanged -= value; }
        }

        #endregion
    }
}
