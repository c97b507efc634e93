using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// Class representing a ICdsPreviousDocument
    /// </summary>
    public class PreviousDocumentViewObject : IEntityListViewObject<ICdsPreviousDocument>, ICanBeReadOnly
    {
        private ICdsPreviousDocument m_WrappedEntity;
        private string m_Level;

        /// <summary>
        /// Gets the wrapped domain entity.
        /// </summary>
        /// <value>
        /// The wrapped domain entity.
        /// </value>
        public ICdsPreviousDocument WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        /// <summary>
        /// Gets a value indicating whether this entire view object is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            get
            {
                return
                    string.IsNullOrEmpty(Category) &&
                    string.IsNullOrEmpty(Type) &&
                    string.IsNullOrEmpty(Reference) &&
                    string.IsNullOrEmpty(Identifier);
            }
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
        /// Gets or sets the category.
        /// </summary>
        /// <value>The category.</value>
        public string Category
        {
            get { return m_WrappedEntity.Category; }
            set
            {
                m_WrappedEntity.Category = value;
                OnPropertyChanged("Category");
            }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type
        {
            get { return m_WrappedEntity.Type; }
            set
            {
                m_WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference
        {
            get { return m_WrappedEntity.Reference; }
            set
            {
                m_WrappedEntity.Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier
        {
            get { return m_WrappedEntity.Identifier; }
            set
            {
                m_WrappedEntity.Identifier = value;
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
            get { return m_WrappedEntity.Order; }
            set
            {
                m_WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Sets the wrapped section entity.
        /// </summary>
        /// <param name="domainObjectToWrap">The domain object to wrap.</param>
        public void WrapEntity(ICdsPreviousDocument domainObjectToWrap)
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
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <remarks>
        /// This is a public setter to allow for setting when an item in a group
        /// is linked to a mandatory header item.
        /// </remarks>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets the read only message.
        /// </summary>
        /// <value>The read only message.</value>
        public string ReadOnlyMessage
        {
            get { return GetReadOnlyMessage(); }
        }

        /// <summary>
        /// Gets the read only explanation.
        /// </summary>
        /// <value>The read only explanation.</value>
        public string ReadOnlyExplanation
        {
            get { return GetReadOnlyExplanation(); }
        }

        private string GetReadOnlyMessage()
        {
            switch (Type)
            {
                case "DCR":
                    return string.Format("DUCR {0} cannot be deleted.", Reference);
                case "DCS":
                    return string.Format("DUCR part number {0} cannot be deleted.", Reference);
                case "MCR":
                    return "MUCR cannot be deleted.";
                default:
                    throw new ArgumentException(string.Format("Previous document Type [{0}] no as expected", Type));
            }
        }

        private string GetReadOnlyExplanation()
        {
            switch (Type)
            {

                case "DCR":
                    return string.Format("The DUCR {0} cannot be modified for an accepted declaration.", Reference);
                case "DCS":
                    return string.Format("The DUCR part number {0} cannot be modified for an accepted declaration.", Reference);
                case "MCR":
                    return "The MUCR cannot be modified for an accepted declaration.";
                default:
                    throw new ArgumentException(string.Format("Previous document Type [{0}] no as expected", Type));
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
