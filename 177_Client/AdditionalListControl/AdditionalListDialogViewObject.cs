/*
 * Wraps a list of items in a BindingList for grid binding and tracks whether anything was edited.
 * The object subscribes to PropertyChanged on every initial and added item. It re-raises each
 * child change as its own PropertyChanged and sets IsDirty. AddItem and RemoveItem also mark the
 * list dirty. Changes made directly on AdditionalItems skip both the subscription bookkeeping and
 * the dirty flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;

namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public class AdditionalListDialogViewObject<T> : INotifyPropertyChanged, IHasDirtyData where T : class, INotifyPropertyChanged, new()
    {
        /// <summary>
        /// Public setter so the presenter can clear the flag after changes are accepted.
        /// </summary>
        public bool IsDirty { get; set; }
        public BindingList<T> AdditionalItems { get; set; }
        
        public AdditionalListDialogViewObject(IList<T> additionalSealsToManage)
        {
            // BindingList wraps the given list rather than copying it, so adds and removes also
            // show up in the caller's list.
            AdditionalItems = new BindingList<T>(additionalSealsToManage);
            foreach (var additionalSealNumber in AdditionalItems)
            {
                // Subscribing to initial items does not set IsDirty. Only later edits do.
                additionalSealNumber.PropertyChanged += OnChildPropertyChanged;
            }
        }

        public void AddItem(T itemToAdd)
        {
            itemToAdd.PropertyChanged += OnChildPropertyChanged;
            AdditionalItems.Add(itemToAdd);
            IsDirty = true;
        }

        public void RemoveItem(T itemToRemove)
        {
            // Unsubscribes first, so a removed item's later changes no longer mark the list dirty.
            itemToRemove.PropertyChanged -= OnChildPropertyChanged;
            AdditionalItems.Remove(itemToRemove);
            IsDirty = true;
        }

        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
