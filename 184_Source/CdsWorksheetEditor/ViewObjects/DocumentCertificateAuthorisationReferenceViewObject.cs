// The CDS worksheet editor's copy of 129's CDS declaration editor view object (129_CYRETIXSequoiaClientCustomsCDS/Client/Customs/CYRETIX.Sequoia.Client.Customs.CDS/CdsDeclarationEditor/ViewObjects/DocumentCertificateAuthorisationReferenceViewObject.cs), as CommodityAdditionalCodeViewObject and ContainerViewObject are copied in CdsWorksheetRowViewObject.cs.
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    /// <summary>
    /// Stores nothing of its own: each property reads and writes straight through to the wrapped
    /// entity. WrapEntity must therefore be called before any property is used, or a
    /// NullReferenceException follows.
    /// </summary>
    public class DocumentCertificateAuthorisationReferenceViewObject : IEntityListViewObject<ICdsDocumentCertificateAuthorisationReference>,
                                                              INotifyPropertyChanged
    {
        #region View object Properties

        /// <summary>
        /// Set only through WrapEntity, which lets the list infrastructure create the object first
        /// and attach the entity afterwards.
        /// </summary>
        public ICdsDocumentCertificateAuthorisationReference WrappedEntity { get; private set; }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string Identifier
        {
            get { return WrappedEntity.Identifier; }
            set
            {
                WrappedEntity.Identifier = value;
                OnPropertyChanged("Identifier");
            }
        }

        /// <summary>
        /// Order writes through without a change notification, unlike the other setters.
        /// </summary>
        public int Order
        {
            get { return WrappedEntity.Order; }
            set { WrappedEntity.Order = value; }
        }

        public string Status
        {
            get { return WrappedEntity.Status; }
            set
            {
                WrappedEntity.Status = value;
                OnPropertyChanged("Status");
            }
        }

        public string Unit
        {
            get { return WrappedEntity.Unit; }
            set
            {
                WrappedEntity.Unit = value;
                OnPropertyChanged("Unit");
            }
        }

        /// <summary>
        /// Nullable, so an unset quantity stays null rather than becoming 0.
        /// </summary>
        public decimal? Quantity
        {
            get { return WrappedEntity.Quantity; }
            set
            {
                WrappedEntity.Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        public string IssuingAuthority
        {
            get { return WrappedEntity.IssuingAuthority; }
            set
            {
                WrappedEntity.IssuingAuthority = value;
                OnPropertyChanged("IssuingAuthority");
            }
        }

        public DateTime? ValidityDate
        {
            get { return WrappedEntity.ValidityDate; }
            set
            {
                WrappedEntity.ValidityDate = value;
                OnPropertyChanged("ValidityDate");
            }
        }

        public string Reason
        {
            get { return WrappedEntity.Reason; }
            set
            {
                WrappedEntity.Reason = value;
                OnPropertyChanged("Reason");
            }
        }

        /// <summary>
        /// True when the text fields are null or empty and ValidityDate is null. Quantity and Order
        /// are not checked, so Quantity 5 with all text blank still gives true.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(Type)
                    && string.IsNullOrEmpty(Identifier)
                    && string.IsNullOrEmpty(Status)
                    && string.IsNullOrEmpty(Unit)
                    && ValidityDate == null
                    && string.IsNullOrEmpty(Reason)
                    && string.IsNullOrEmpty(IssuingAuthority);
            }
        }

        #endregion

        /// <summary>
        /// Replacing the entity raises no PropertyChanged, so bindings are not told that every
        /// value changed.
        /// </summary>
        public void WrapEntity(ICdsDocumentCertificateAuthorisationReference domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        /// <summary>
        /// The null-conditional call makes raising the event with no subscribers a no-op.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
