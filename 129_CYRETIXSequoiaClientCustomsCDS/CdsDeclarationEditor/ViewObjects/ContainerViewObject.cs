using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// Class representing a ICdsContainer
    /// </summary>
    public class ContainerViewObject : IEntityListViewObject<ICdsContainer>
    {
        private string m_Level;
        private ICdsContainer m_WrappedEntity;

        /// <summary>
        /// Gets the wrapped domain entity.
        /// </summary>
        /// <value>
        /// The wrapped domain entity.
        /// </value>
        public ICdsContainer WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        /// <summary>
        /// Provides access to the wrapped class Level field.
        /// </summary>
        public string Level
        {
            get
            {
                if (string.IsNullOrEmpty(m_Level))
                {
                    m_Level = "H";
                }
                return m_Level;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;

                m_Level = value;
            }
        }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        /// <value>The number.</value>
        public string Number
        {
            get { return m_WrappedEntity.Number; }
            set
            {
                m_WrappedEntity.Number = value;
                OnPropertyChanged("Number");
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
            get { return m_WrappedEntity.Order; }
            set
            {
                m_WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this entire view object is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Number); }
        }

        /// <summary>
        /// Sets the wrapped section entity.
        /// </summary>
        /// <param name="domainObjectToWrap">The domain object to wrap.</param>
        public void WrapEntity(ICdsContainer domainObjectToWrap)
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
