/*
 * Declares the default settings a CRM account holds for CDS declarations. These are references to
 * lookup entities, two declaration-type defaults, a deferment number, guarantee and authorisation
 * strings, and several independent boolean switches. It only declares members, so any rule that
 * links one field to another is left to the classes that implement it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsCrmDeclarationDefault : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// The account is held as an IEntityIdentifier reference, not as the full account entity.
        /// </summary>
        IEntityIdentifier Account { get; set; }
        ICountryLookup Country { get; set; }
        ICdsRepresentation Representation { get; set; }
        ICdsDeclarationTypeLookup NonInventoryLinkedDeclarationType { get; set; }
        ICdsDeclarationTypeLookup InventoryLinkedOceanDeclarationType { get; set; }
        ICdsPackageTypeLookup PackageType { get; set; }
        bool IsDeclarant { get; set; }
        string DefermentNumber { get; set; }
        bool UseDefermentOnImportDeclaration { get; set; }
        bool UseEoriOnImportDeclaration { get; set; }
        bool UseEoriOnExportDeclaration { get; set; }
        /// <summary>
        /// UseInsurancePercentage and the nullable InsurancePercentage are separate members, so the
        /// flag can be true while the percentage is null.
        /// </summary>
        bool UseInsurancePercentage { get; set; }
        decimal? InsurancePercentage { get; set; }
        string GuaranteeReference { get; set; }
        string GuaranteeType { get; set; }
        string DpoAuthorisationNumber { get; set; }
        bool NoUccGuarantee { get; set; }
        string OtherGuaranteeReference { get; set; }
        string CguAuthorisationNumber { get; set; }
        bool UsePostponedVat { get; set; }
    }
}
