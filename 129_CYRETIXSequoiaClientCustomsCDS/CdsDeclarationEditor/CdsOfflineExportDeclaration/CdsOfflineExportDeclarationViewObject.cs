/*
 * Wraps a declaration entity for data binding, passing each property read and write straight
 * through to it. Each setter goes through OnPropertyChanged, which marks the object dirty and
 * raises PropertyChanged.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration
{
    public class CdsOfflineExportDeclarationViewObject : INotifyPropertyChanged
    {
        public ICdsOfflineExportDeclaration WrappedEntity { get; private set; }

        public System.Guid Id
        {
            get { return WrappedEntity.Id; }
        }

        /// <summary>
        /// Only set to true here, on every setter call; the public setter lets other code clear it.
        /// </summary>
        public bool IsDirty { get; set; }

        public string UniqueConsignmentReference
        {
            get { return WrappedEntity.UniqueConsignmentReference; }
            set
            {
                WrappedEntity.UniqueConsignmentReference = value;
                OnPropertyChanged("UniqueConsignmentReference");
            }
        }

        public ICdsDeclarationStatusLookup DeclarationStatus
        {
            get { return WrappedEntity.DeclarationStatus; }
            set
            {
                WrappedEntity.DeclarationStatus = value;
                OnPropertyChanged("DeclarationStatus");
            }
        }

        public CdsOfflineExportDeclarationViewObject(ICdsOfflineExportDeclaration wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Set even when the new value equals the old one, because the setters do not compare
            // values first.
            IsDirty = true;

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
