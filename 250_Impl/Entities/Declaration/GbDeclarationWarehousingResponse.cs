using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationWarehousingResponse</c> implements a response for the IWarehouseRequest message containing warehouse data.
    /// </summary>
    public class GbDeclarationWarehousingResponse : IGbDeclarationWarehousingResponse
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
        /// Gets or sets the economic operator registration and identification (EORI) number
        /// and Customs approval number of the warehouse.
        /// </summary>
        /// <value>
        /// The premises code.
        /// </value>
        public string PremisesCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the Customs warehouse.
        /// </summary>
        /// <value>
        /// The premises name.
        /// </value>
        public string PremisesName { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The premises street.
        /// </value>
        public string PremisesStreet { get; set; }

        /// <summary>
        /// Gets or sets the street 2.
        /// </summary>
        /// <value>
        /// The premises street2.
        /// </value>
        public string PremisesStreet2 { get; set; }

        /// <summary>
        /// Gets or sets the street 3.
        /// </summary>
        /// <value>
        /// The premises street3.
        /// </value>
        public string PremisesStreet3 { get; set; }

        /// <summary>
        /// Gets or sets the street 4.
        /// </summary>
        /// <value>
        /// The premises street4.
        /// </value>
        public string PremisesStreet4 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The premises city.
        /// </value>
        public string PremisesCity { get; set; }

        /// <summary>
        /// Gets or sets the state, region, county or province
        /// Postcode or a code/number that identifies the warehouse.
        /// </summary>
        /// <value>
        /// The premises post code.
        /// </value>
        public string PremisesPostCode { get; set; }

        /// <summary>
        /// Gets or sets the country code.
        /// </summary>
        /// <value>
        /// The country code.
        /// </value>
        public string PremisesCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the supervising office.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string SpoffName { get; set; }

        /// <summary>
        /// Gets or sets code that identifies a supervising office.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string SpoffCode { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        public string SpoffStreet { get; set; }

        /// <summary>
        /// Gets or sets the street 2.
        /// </summary>
        /// <value>
        /// The spoff street2.
        /// </value>
        public string SpoffStreet2 { get; set; }

        /// <summary>
        /// Gets or sets the street 3.
        /// </summary>
        /// <value>
        /// The spoff street3.
        /// </value>
        public string SpoffStreet3 { get; set; }

        /// <summary>
        /// Gets or sets the street 4.
        /// </summary>
        /// <value>
        /// The spoff street4.
        /// </value>
        public string SpoffStreet4 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        public string SpoffCity { get; set; }

        /// <summary>
        /// Gets or sets the state, region, county or province
        /// Postcode for the supervising office.
        /// </summary>
        /// <value>
        /// The spoff post code.
        /// </value>
        public string SpoffPostCode { get; set; }

        /// <summary>
        /// Gets or sets the country code.
        /// </summary>
        /// <value>
        /// The country code.
        /// </value>
        public string SpoffCountryCode { get; set; }
    }
}
