using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationParty</c> implements the primary business roles in the sending of a declaration.
    /// </summary>
    public class GbDeclarationParty : IGbDeclarationParty
    {
        #region IUniqueIdentifier Interface

        /// <summary>
        /// Gets or sets the unique identifier of the entity.
        /// </summary>
        public Guid Id { get; set; }
        #endregion

        #region ISequoiaEntity Interface

        /// <summary>
        /// Gets or sets the parent entity of the entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the trader identity number.
        /// </summary>
        /// <value>
        /// The trader identity number.
        /// </value>
        public string TraderIdentityNumber { get; set; }

        /// <summary>
        /// Gets or sets the trader name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        /// <value>
        /// The post code.
        /// </value>
        public string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the country code.
        /// </summary>
        /// <value>
        /// The country code.
        /// </value>
        public ICountryLookup CountryCode { get; set; }

        /// <summary>
        /// Gets or sets the short code.
        /// </summary>
        /// <value>
        /// The short code.
        /// </value>
        public string ShortCode { get; set; }


        /// <summary>
        /// Gets or sets the associated account id.
        /// </summary>
        /// <value>
        /// The account id.
        /// </value>
        public Guid? AccountId { get; set; }
    }
}
