/*
 * Wraps one additional-information entity so a list editor can bind to it. Code, Description and
 * Order read and write straight through to the wrapped entity, and each setter raises
 * PropertyChanged with that property's name. Level is held only in this object and is never
 * written to the entity. WrapEntity must run before any wrapped property is read or set, because
 * until then the field is null and those accessors would throw.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class AdditionalInformationViewObject : IEntityListViewObject<ICdsAdditionalInformation>, INotifyPropertyChanged
    {
        private ICdsAdditionalInformation m_WrappedEntity;
        private string m_Level;

        public ICdsAdditionalInformation WrappedEntity
        {
            get { return this.m_WrappedEntity; }
        }

        /// <summary>
        /// Held locally, and raises no PropertyChanged when set.
        /// </summary>
        public string Level
        {
            // A fresh object reports "H" and stores it on first read. The setter ignores null or
            // empty values, so once set, a level can only be replaced by another non-empty value.
            get
            {
                // ensures its never null/empty
                if (string.IsNullOrEmpty(this.m_Level))
                {
                    this.m_Level = "H";
                }

                return this.m_Level;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                this.m_Level = value;
            }
        }

        public string Code
        {
            get { return this.WrappedEntity.Code; }
            set
            {
                this.m_WrappedEntity.Code = value;
                this.OnPropertyChanged("Code");
            }
        }

        public string Description
        {
            get { return this.m_WrappedEntity.Description; }
            set
            {
                this.m_WrappedEntity.Description = value;
                this.OnPropertyChanged("Description");
            }
        }

        public int Order
        {
            get { return this.m_WrappedEntity.Order; }
            set
            {
                this.m_WrappedEntity.Order = value;
                this.OnPropertyChanged("Order");
            }
        }

        public bool IsEmpty
        {
            // A row is blank when both Code and Description are null or empty; Order is not
            // checked.
            get { return string.IsNullOrEmpty(this.Code) && string.IsNullOrEmpty(Description); }
        }

        /// <summary>
        /// Swaps the entity without raising PropertyChanged, so existing bindings are not told that
        /// the values changed.
        /// </summary>
        public void WrapEntity(ICdsAdditionalInformation domainObjectToWrap)
        {
            this.m_WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
