// The CDS worksheet editor's copy of 129's CDS declaration editor view object (129_CYRETIXSequoiaClientCustomsCDS/Source/client/CYRETIX.Sequoia.Client.Customs/CDS/ViewObjects/FiscalReferenceViewObject.cs), as CommodityAdditionalCodeViewObject and ContainerViewObject are copied in CdsWorksheetRowViewObject.cs.
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    /// <summary>
    /// Class representing a ICdsFiscalReference
    /// </summary>
    public class FiscalReferenceViewObject : IEntityListViewObject<ICdsFiscalReference>
    {
        private ICdsFiscalReference m_WrappedEntity;

        /// <summary>
        /// Gets the wrapped domain entity.
        /// </summary>
        /// <value>
        /// The wrapped domain entity.
        /// </value>
        public ICdsFiscalReference WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        /// <summary>
        /// Gets a value indicating whether this entire view object is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Role) && string.IsNullOrEmpty(Identifier); }
        }

        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        /// <value>The role.</value>
        public string Role
        {
            get { return WrappedEntity.Role; }
            set
            {
                WrappedEntity.Role = value;
                OnPropertyChanged("Role");
            }
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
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
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order
        {
            get { return WrappedEntity.Order; }
            set
            {
                WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Sets the wrapped section entity.
        /// </summary>
        /// <param name="domainObjectToWrap">The domain object to wrap.</param>
        public void WrapEntity(ICdsFiscalReference domainObjectToWrap)
        {
            m_WrappedEntity = domainObjectToWrap;
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
