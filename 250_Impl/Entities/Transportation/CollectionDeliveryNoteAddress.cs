using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class CollectionDeliveryNoteAddress : ICollectionDeliveryNoteAddress
    {
        #region Implementation Of ICollectionDeliveryNoteAddress

        /// <summary>
        /// Gets or sets the primary key.
        /// </summary>
        /// <value>The primary key.</value>
        public Guid PrimaryKey { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the street 1.
        /// </summary>
        /// <value>The street 1.</value>
        public string Street1 { get; set; }

        /// <summary>
        /// Gets or sets the street 2.
        /// </summary>
        /// <value>The street 2.</value>
        public string Street2 { get; set; }

        /// <summary>
        /// Gets or sets the street 3.
        /// </summary>
        /// <value>The street 3.</value>
        public string Street3 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        /// <value>The post code.</value>
        public string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>The country.</value>
        public ICountryLookup Country { get; set; }

        /// <summary>
        /// Gets or sets the eori.
        /// </summary>
        /// <value>The eori.</value>
        public string Eori { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is delivery.
        /// </summary>
        /// <value><c>true</c> if this instance is delivery; otherwise, <c>false</c>.</value>
        public bool IsDelivery { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is primary address.
        /// </summary>
        /// <value><c>true</c> if this instance is primary address; otherwise, <c>false</c>.</value>
        public bool IsPrimaryAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is collection.
        /// </summary>
        /// <value><c>true</c> if this instance is collection; otherwise, <c>false</c>.</value>
        public bool IsCollection { get; set; }
  
        #endregion

        #region Implementation Of ISequoiaEntity
        
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
