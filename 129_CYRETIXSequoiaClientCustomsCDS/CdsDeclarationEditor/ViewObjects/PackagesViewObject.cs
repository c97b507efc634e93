/*
 * Adapts one package entity (type, number and marks) for list editing. Properties pass straight
 * through to the wrapped entity, and all except Order raise PropertyChanged. WrapEntity must run
 * before any property is used, because every accessor dereferences WrappedEntity.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class PackagesViewObject : IEntityListViewObject<ICdsPackage>, INotifyPropertyChanged
    {
        #region View object Properties

        /// <summary>
        /// Null until WrapEntity is called.
        /// </summary>
        public ICdsPackage WrappedEntity { get; private set; }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public int Number
        {
            get { return WrappedEntity.Number; }
            set
            {
                WrappedEntity.Number = value;
                OnPropertyChanged("Number");
            }
        }

        public string Marks
        {
            get { return WrappedEntity.Marks; }
            set
            {
                WrappedEntity.Marks = value;
                OnPropertyChanged("Marks");
            }
        }

        /// <summary>
        /// Order changes reach the entity but raise no notification.
        /// </summary>
        public int Order
        {
            get { return WrappedEntity.Order; }
            set { WrappedEntity.Order = value; }
        }

        /// <summary>
        /// A Number of 0 counts as empty, so a row with blank type and marks and number 0 is
        /// treated as blank. Order is ignored.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(Type)
                    && Number == 0
                    && string.IsNullOrEmpty(Marks);
            }
        }
        #endregion
        /// <summary>
        /// Swaps the wrapped entity without raising any change event.
        /// </summary>
        public void WrapEntity(ICdsPackage domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
