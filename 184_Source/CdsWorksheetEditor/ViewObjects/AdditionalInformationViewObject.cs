/*
 * Wraps an additional-information entity for list editing. The setters write through to the
 * wrapped entity and then raise PropertyChanged. Every property dereferences the entity, so
 * WrapEntity must be called before any of them is used.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    using System.ComponentModel;
    using Client.Infrastructure.Lists;
    using Common.Domain.Entities.Cds;

    public class AdditionalInformationViewObject : IEntityListViewObject<ICdsAdditionalInformation>, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only by WrapEntity. WrappedEntity exposes it read-only, so a different entity can be
        /// attached only through that method.
        /// </summary>
        private ICdsAdditionalInformation m_WrappedEntity;

        public ICdsAdditionalInformation WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        public string Code
        {
            // Reads through the WrappedEntity property, while the other members use the field.
            // Both return the same object.
            get { return WrappedEntity.Code; }
            set
            {
                m_WrappedEntity.Code = value;
                OnPropertyChanged("Code");
            }
        }

        public string Description
        {
            get { return m_WrappedEntity.Description; }
            set
            {
                m_WrappedEntity.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public int Order
        {
            get { return m_WrappedEntity.Order; }
            set
            {
                m_WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Order is ignored. Whitespace counts as content, so a Description of " " makes the row
        /// non-empty.
        /// </summary>
        public bool IsEmpty { get { return string.IsNullOrEmpty(Code) && string.IsNullOrEmpty(Description); } }

        public void WrapEntity(ICdsAdditionalInformation domainObjectToWrap)
        {
            // No PropertyChanged event is raised here, so views bound before the swap are not
            // notified.
            m_WrappedEntity = domainObjectToWrap;
        }

        /// <summary>
        /// Being protected virtual, this lets a subclass intercept or extend the notifications that
        /// the setters raise.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
