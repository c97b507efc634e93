/*
 * Wraps one external reference of a transit movement so its code and reference can be edited in a
 * bound view. Both properties write through to WrappedEntity, and every notification also marks
 * the object dirty. The caller can then tell which references were changed.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class CtcMovementExternalReferencesViewObject : INotifyPropertyChanged
    {
        #region Interface and Unmapped Properties

        public ICtcMovementExternalReference WrappedEntity { get; set; }

        public string Code
        {
            get { return WrappedEntity.Code; }
            set
            {
                WrappedEntity.Code = value;
                OnPropertyChanged("Code");
            }
        }

        public string Reference
        {
            get { return WrappedEntity.Reference; }
            set
            {
                WrappedEntity.Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// Becomes true on any setter call made through this object, even when the same value is
        /// written back. Nothing here resets it, and setting it raises no event.
        /// </summary>
        public bool IsDirty { get; set; }

        #endregion

        public CtcMovementExternalReferencesViewObject(ICtcMovementExternalReference wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
        }

        #region INotifyProperty Implemenation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Set before the event is raised, so handlers already see IsDirty as true.
            IsDirty = true;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
