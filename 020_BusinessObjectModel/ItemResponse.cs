using System;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Linq;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    ///  ItemResponse entity.
    /// </summary>
    [Serializable]
    public sealed class ItemResponse : ItemResponseDataRow
    {
        /// <summary>
        /// Prevent default construction.
        /// </summary>
        private ItemResponse()
            : this(null)
        {
        }

        /// <summary>
        /// Please use the <see cref="System.Data.DataRow.Table">Table</see> property's
        /// <see cref="ItemResponseDataTable.NewRow">NewRow()</see> method to construct instances of <see cref="ItemResponse"/>.
        /// </summary>
        /// <param name="pRowBuilder">Used by ADO.NET internally - do not supply explicitly.</param>
        public ItemResponse(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #region [ formattable properties ]

        /// <summary>
        /// Gets the customs value.
        /// </summary>
        /// <value>The customs value.</value>
        public string FormatedCustomsValue
        {
            get
            {
                if (!CustomsValue.HasValue)
                {
                    return string.Empty;
                }

                return CustomsValue.Value.ToString("#########0.00");
            }
        }


        /// <summary>
        /// Gets the value for vat.
        /// </summary>
        /// <value>The value for vat.</value>
        public string FormatedValueForVat
        {
            get
            {
                if (!ValueForVat.HasValue)
                {
                    return string.Empty;
                }

                return ValueForVat.Value.ToString("#########0.00");
            }
        }

        /// <summary>
        /// Gets the license value.
        /// </summary>
        /// <value>The license value.</value>
        public string FormatedLicenseValue
        {
            get
            {
                if (!LicenseValue.HasValue)
                {
                    return string.Empty;
                }

                return LicenseValue.Value.ToString("#########0.00");
            }
        }

        /// <summary>
        /// Gets the statistical value.
        /// </summary>
        /// <value>The statistical value.</value>
        public string FormatedStatisticalValue
        {
            get
            {
                if (!StatisticalValue.HasValue)
                {
                    return string.Empty;
                }

                return StatisticalValue.Value.ToString("#########0.00");
            }
        }
        #endregion [ formattable properties ]

        /// <summary>
        /// Gets the taxline responses.
        /// </summary>
        /// <value>The taxline responses.</value>
        public ReadOnlyEntityList<TaxlineResponse> TaxlineResponses
        {
            get
            {
                return new ReadOnlyEntityList<TaxlineResponse>(
                    new EntityList<TaxlineResponse>(
                        DeclarationItemResponseTaxlineResponses.Select(x => x.TaxlineResponse)));
            }
        }

        /// <summary>
        /// Gets the amendment responses.
        /// </summary>
        /// <value>The amendment responses.</value>
        public ReadOnlyEntityList<AmendmentResponse> AmendmentResponses
        {
            get
            {
                return new ReadOnlyEntityList<AmendmentResponse>(
                    new EntityList<AmendmentResponse>(
                        ItemResponseAmendmentResponses.Select(x => x.AmendmentResponse)));

            }
        }

        /// <summary>
        /// Creates the specified related SAD response.
        /// </summary>
        /// <param name="relatedSadResponse">The related SAD response.</param>
        /// <returns></returns>
        internal static ItemResponse Create(SadAcceptanceResponse relatedSadResponse)
        {
            var response = Create(relatedSadResponse.PersistenceManager);
            response.SadAcceptanceResponse = relatedSadResponse;
            return response;
        }

        /// <summary>
        /// Creates the specified manager.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <returns></returns>
        internal static ItemResponse Create(PersistenceManager manager)
        {
            return CYRETIXBusinessObject.Create<ItemResponse>(manager);
        }

        /// <summary>
        /// Adds the new taxline response.
        /// </summary>
        /// <returns></returns>
        public TaxlineResponse AddNewTaxlineResponse()
        {
            return TaxlineResponse.Create(this);
        }

        /// <summary>
        /// Adds the new item amendment taxline response.
        /// </summary>
        /// <returns></returns>
        public ItemAmendmentTaxlineResponse AddNewItemAmendmentTaxlineResponse()
        {
            return ItemAmendmentTaxlineResponse.Create(this);
        }

        /// <summary>
        /// Adds the new item amendment response.
        /// </summary>
        /// <returns></returns>
        public AmendmentResponse AddNewItemAmendmentResponse()
        {
            if (AmendmentResponses.Count == 99)
            {
                throw new InvalidOperationException("Exceeded maximum number of items");
            }

            return AmendmentResponse.Create(this);
        }
    }
}
