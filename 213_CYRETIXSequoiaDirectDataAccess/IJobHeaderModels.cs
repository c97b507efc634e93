/*
 * Declares a chainable setter interface for a job header row. Each method takes one column value
 * and returns the same IJobHeaderDirectDataRow, so a call such as
 * row.JobHeaderID(id).CustomerAccountID(account).JobReference(reference) sets several values in
 * one expression.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface IJobHeaderDirectDataRow : IDirectDataRow
    {
        IJobHeaderDirectDataRow JobHeaderID(Guid value);
        IJobHeaderDirectDataRow JobTypeID(Guid value);
        /// <summary>
        /// Same-named overloads take either the raw Guid or a typed alternative: an enum here, and
        /// related row interfaces for shipment and accounts below.
        /// </summary>
        IJobHeaderDirectDataRow JobTypeID(JobTypeEnum value);
        IJobHeaderDirectDataRow ShipmentID(Guid? value);
        IJobHeaderDirectDataRow ShipmentID(IShipmentDirectDataRow value);
        IJobHeaderDirectDataRow CustomerAccountID(Guid value);
        IJobHeaderDirectDataRow CustomerAccountID(IAccountDirectDataRow value);
        /// <summary>
        /// CustomerAccountID requires a Guid, but consignor and consignee take Guid?, so null can
        /// be passed for them.
        /// </summary>
        IJobHeaderDirectDataRow ConsignorAccountID(Guid? value);
        IJobHeaderDirectDataRow ConsignorAccountID(IAccountDirectDataRow value);
        IJobHeaderDirectDataRow ConsigneeAccountID(Guid? value);
        IJobHeaderDirectDataRow ConsigneeAccountID(IAccountDirectDataRow value);
        IJobHeaderDirectDataRow OriginUnLocationID(Guid? value);
        IJobHeaderDirectDataRow DestinationUnLocationID(Guid? value);
        IJobHeaderDirectDataRow CurrencyID(Guid? value);
        IJobHeaderDirectDataRow TeamID(Guid? value);
        IJobHeaderDirectDataRow CommunityTransitID(Guid? value);
        IJobHeaderDirectDataRow JobReference(String value);
        IJobHeaderDirectDataRow Packages(Int32? value);
        /// <summary>
        /// GrossWeight is a Double, while FreightCharges and TransportCosts are Decimal, so money
        /// values keep exact decimal digits.
        /// </summary>
        IJobHeaderDirectDataRow GrossWeight(Double? value);
        IJobHeaderDirectDataRow FreightCharges(Decimal? value);
        IJobHeaderDirectDataRow TransportCosts(Decimal? value);
        IJobHeaderDirectDataRow GoodsDescription(String value);
        IJobHeaderDirectDataRow UniqueConsignmentReference(String value);
        IJobHeaderDirectDataRow IsPendingDisassociation(Boolean value);
        IJobHeaderDirectDataRow IsPendingDepAmendment(Boolean value);
        /// <summary>
        /// Finalised takes a nullable DateTime rather than a Boolean.
        /// </summary>
        IJobHeaderDirectDataRow Finalised(DateTime? value);
        IJobHeaderDirectDataRow IsDeleted(Boolean value);
        /// <summary>
        /// Audit setters here take non-nullable values, unlike INctsDeclarationDirectDataRow, where
        /// ModifiedOn and ModifiedBy are nullable.
        /// </summary>
        IJobHeaderDirectDataRow CreatedOn(DateTime value);
        IJobHeaderDirectDataRow CreatedBy(Guid value);
        IJobHeaderDirectDataRow ModifiedOn(DateTime value);
        IJobHeaderDirectDataRow ModifiedBy(Guid value);
    }
}
