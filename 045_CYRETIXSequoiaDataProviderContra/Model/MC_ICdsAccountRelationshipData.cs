/*
 * Declares a read-write contract linking a customer to exporter and importer accounts, with
 * transaction, delivery terms and valuation codes as strings.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface ICdsAccountRelationshipData
    {
        Guid CdsAccountRelationshipId { get; set; }
        Guid CustomerId { get; set; }
        Guid ExporterId { get; set; }
        Guid ImporterId { get; set; }
        /// <summary>
        /// Seller and buyer links are optional, unlike the required customer, exporter and importer
        /// Guids.
        /// </summary>
        Guid? SellerId { get; set; }
        Guid? BuyerId { get; set; }
        
        string NatureOfTransaction { get; set; }
        
        string DeliveryTerms { get; set; }
        string DeliveryTermsLocode { get; set; }
        string DeliveryTermsLocation { get; set; }

        string ValuationMethod { get; set; }
        string ValuationIndicator { get; set; }
    }
}
