/*
 * Turns one subordinate item of a worksheet row into an int fingerprint. Each subclass picks some
 * of the item's fields, joins them with a "|" separator and stores that string's GetHashCode in
 * SubordinateHash on the shared base. A caller creates the subclass that matches the item type,
 * calls SetSubordinateItem, then reads the hash. Items that agree on the chosen fields get equal
 * hashes, but a match does not prove the fields are equal, and string hash codes are not
 * guaranteed to agree across processes or runtime versions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowSubordinateMetaData
{
    /// <summary>
    /// Joining a single value gives just that value's text with no separator, so the hash covers
    /// Number alone.
    /// </summary>
    internal class ContainerMetaData : SuboridinateItemMetaDataBase<ICdsContainer>
    {
        internal override void SetSubordinateItem(ICdsContainer subordinateItem)
        {
            SubordinateHash = string.Join("|", subordinateItem.Number).GetHashCode();
        }
    }

    internal class AdditionalInformationMetaData : SuboridinateItemMetaDataBase<ICdsAdditionalInformation>
    {
        internal override void SetSubordinateItem(ICdsAdditionalInformation subordinateItem)
        {
            // The separator keeps field boundaries apart: Code "AB" with Description "C" joins to
            // "AB|C", while "A" with "BC" joins to "A|BC". string.Join writes a null as empty, so
            // a null Code and an empty Code hash the same.
            SubordinateHash = string.Join("|", subordinateItem.Code, subordinateItem.Description)
                .GetHashCode();
        }
    }

    internal class AdditionDeductionMetaData : SuboridinateItemMetaDataBase<ICdsAdditionsDeductions>
    {
        internal override void SetSubordinateItem(ICdsAdditionsDeductions subordinateItem)
        {
            // Only Code and Currency feed the hash, so two items that differ in any other field
            // produce the same value.
            SubordinateHash = string.Join("|", subordinateItem.Code, subordinateItem.Currency)
                .GetHashCode();
        }
    }

    internal class AdditionalFiscalReferenceMetaData : SuboridinateItemMetaDataBase<ICdsFiscalReference>
    {
        internal override void SetSubordinateItem(ICdsFiscalReference subordinateItem)
        {
            // Field order matters here: Identifier comes before Role, so swapping the two values
            // between items changes the joined string, for example "X|Y" versus "Y|X".
            SubordinateHash = string.Join("|", subordinateItem.Identifier, subordinateItem.Role)
                .GetHashCode();
        }
    }

    internal class AdditionalSupplyChainActorMetaData : SuboridinateItemMetaDataBase<ICdsSupplyChainActor>
    {
        internal override void SetSubordinateItem(ICdsSupplyChainActor subordinateItem)
        {
            SubordinateHash = string.Join("|", subordinateItem.Identifier, subordinateItem.Role)
                .GetHashCode();
        }
    }

    internal class DocumentCertificateAuthorisationMetaData : SuboridinateItemMetaDataBase<ICdsDocumentCertificateAuthorisationReference>
    {
        internal override void SetSubordinateItem(ICdsDocumentCertificateAuthorisationReference subordinateItem)
        {
            // A missing Quantity or ValidityDate becomes null and is then written as empty. A
            // present Quantity uses decimal's culture-sensitive ToString, which keeps scale, so
            // 2.0 and 2.00 give "2.0" and "2.00" and hash differently. ValidityDate is written in
            // the current culture's short date pattern.
            SubordinateHash = string.Join("|",
                subordinateItem.Type,
                subordinateItem.Status,
                subordinateItem.Identifier,
                subordinateItem.Unit,
                subordinateItem.Quantity == null ? null : subordinateItem.Quantity.ToString(),
                subordinateItem.ValidityDate == null ? null : subordinateItem.ValidityDate.Value.ToString("d"),
                subordinateItem.IssuingAuthority,
                subordinateItem.Reason
                ).GetHashCode();
        }
    }

    internal class PackageMetaData : SuboridinateItemMetaDataBase<ICdsPackage>
    {
        internal override void SetSubordinateItem(ICdsPackage subordinateItem)
        {
            // Only Type and Marks are hashed, so packages that agree on both share a hash whatever
            // else differs.
            SubordinateHash = string.Join("|", subordinateItem.Type, subordinateItem.Marks)
                .GetHashCode();
        }
    }

    internal class PreviousDocumentMetaData : SuboridinateItemMetaDataBase<ICdsPreviousDocument>
    {
        internal override void SetSubordinateItem(ICdsPreviousDocument subordinateItem)
        {
            SubordinateHash = string.Join("|", 
                        subordinateItem.Category,
                        subordinateItem.Type,
                        subordinateItem.Reference,
                        subordinateItem.Identifier).GetHashCode();
        }
    }

    internal class TaxlineMetaData : SuboridinateItemMetaDataBase<ICdsTaxline>
    {
        internal override void SetSubordinateItem(ICdsTaxline subordinateItem)
        {
            // Amounts are rendered with decimal's own scale, as in the document-certificate case,
            // so tax base amounts of 10.5 and 10.50 give different hashes.
            SubordinateHash = string.Join("|",
                    subordinateItem.Type,
                    subordinateItem.MethodOfPayment,
                    subordinateItem.MeasurementUnit,
                    subordinateItem.TaxBaseQuantity == null ? null : subordinateItem.TaxBaseQuantity.ToString(),
                    subordinateItem.TaxBaseCurrency,
                    subordinateItem.TaxBaseAmount == null ? null : subordinateItem.TaxBaseAmount.ToString(),
                    subordinateItem.TaxPayable == null ? null : subordinateItem.TaxPayable.ToString(),
                    subordinateItem.Total == null ? null : subordinateItem.Total.ToString())
                .GetHashCode();
        }
    }

    /// <summary>
    /// Holds the computed hash for one item type; TEntityType is limited to ISequoiaEntity, and
    /// subclasses supply only how an item becomes a hash.
    /// </summary>
    internal abstract class SuboridinateItemMetaDataBase<TEntityType> 
        where TEntityType : ISequoiaEntity
    {
        #region Properties

        /// <summary>
        /// Stays 0 until SetSubordinateItem runs, and each later call overwrites it, so one
        /// instance describes only the most recent item.
        /// </summary>
        internal int SubordinateHash { get; set; }

        #endregion

        #region Methods - Overridable

        /// <summary>
        /// The item must not be null: every implementation reads its properties directly, so a null
        /// argument throws NullReferenceException.
        /// </summary>
        internal abstract void SetSubordinateItem(TEntityType subordinateItem);

        #endregion
    }
}
