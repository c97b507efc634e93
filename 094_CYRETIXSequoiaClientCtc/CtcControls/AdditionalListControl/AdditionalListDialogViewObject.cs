/*
 * Holds the editable item list behind the dialog and tracks whether it has changed. Items come in
 * through the constructor or AddItem and are subscribed to, so any item property change sets
 * IsDirty and is re-raised from this object. RemoveItem unsubscribes. The presenter reads IsDirty
 * when the dialog closes and clears it after accepting.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.AdditionalListControl
{
    public class AdditionalListDialogViewObject<T> : INotifyPropertyChanged, IHasDirtyData where T : class, INotifyPropertyChanged, new()
    {
        public bool IsDirty { get; set; }
        public BindingList<T> AdditionalItems { get; set; }

        public AdditionalListDialogViewObject(IList<T> additionalSealsToManage)
        {
            // BindingList wraps the passed list instead of copying it, so adds and removes here
            // also reach the caller's list.
            AdditionalItems = new BindingList<T>(additionalSealsToManage);

            foreach (var item in AdditionalItems) 
                item.PropertyChanged += OnChildPropertyChanged;
        }

        public void AddItem(T itemToAdd)
        {
            itemToAdd.PropertyChanged += OnChildPropertyChanged;
            AdditionalItems.Add(itemToAdd);
            IsDirty = true;
        }

        public void RemoveItem(T itemToRemove)
        {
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
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
