/*
 * Wraps one authorisation-holder entity for list editing, passing Code, Identifier and Order
 * straight through to it. Code and Identifier raise PropertyChanged when set, but Order does not,
 * so a bound view sees a new order only when it re-reads the value. WrapEntity must run before
 * those accessors are used, because they dereference the wrapped entity.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class AuthorisationHolderViewObject : IEntityListViewObject<ICdsAuthorisationHolder>, INotifyPropertyChanged
    {
        private ICdsAuthorisationHolder m_WrappedEntity;
        public ICdsAuthorisationHolder WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        public bool IsEmpty
        {
            // A row is blank only when both Code and Identifier are null or empty; Order is
            // ignored.
            get { return string.IsNullOrEmpty(this.Code) && string.IsNullOrEmpty(this.Identifier); }
        }

        public string Code
        {
            get { return this.m_WrappedEntity.Code; }
            set
            {
                this.m_WrappedEntity.Code = value;
                this.OnPropertyChanged("Code");
            }
        }

        public string Identifier
        {
            get { return this.m_WrappedEntity.Identifier; }
            set
            {
                this.m_WrappedEntity.Identifier = value;
                this.OnPropertyChanged("Identifier");
            }
        }
        public int Order
        {
            get { return this.m_WrappedEntity.Order; }
            set
            {
                this.m_WrappedEntity.Order = value;
            }
        }

        /// <summary>
        /// Replaces the entity silently, so bindings keep showing the old values until they
        /// refresh.
        /// </summary>
        public void WrapEntity(ICdsAuthorisationHolder domainObjectToWrap)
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
