/*
 * Holds an account's default settings for customs declarations: country, representation,
 * declaration and package types, deferment and EORI usage, insurance, guarantee and authorisation
 * references, and the postponed VAT flag. No logic links the fields; each is read and written
 * independently.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using PostSharp.Extensibility;
using PostSharp.Aspects;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsCrmDeclarationDefault), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsCrmDeclarationDefault : ICdsCrmDeclarationDefault
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Account uses IEntityIdentifier, imported from the Events namespace, rather than a lookup
        /// type.
        /// </summary>
        public IEntityIdentifier Account { get; set; }
        public ICountryLookup Country { get; set; }
        public ICdsRepresentation Representation { get; set; }
        public ICdsDeclarationTypeLookup NonInventoryLinkedDeclarationType { get; set; }
        public ICdsDeclarationTypeLookup InventoryLinkedOceanDeclarationType { get; set; }
        public ICdsPackageTypeLookup PackageType { get; set; }
        /// <summary>
        /// The bool settings default to false on a new instance.
        /// </summary>
        public bool IsDeclarant { get; set; }
        public string DefermentNumber { get; set; }
        public bool UseDefermentOnImportDeclaration { get; set; }
        public bool UseEoriOnImportDeclaration { get; set; }
        public bool UseEoriOnExportDeclaration { get; set; }
        /// <summary>
        /// The class does not tie UseInsurancePercentage to InsurancePercentage. The flag may be
        /// true while the percentage is null, so readers must check both.
        /// </summary>
        public bool UseInsurancePercentage { get; set; }
        public decimal? InsurancePercentage { get; set; }
        public string GuaranteeReference { get; set; }
        public string GuaranteeType { get; set; }
        public string DpoAuthorisationNumber { get; set; }
        public bool NoUccGuarantee { get; set; }
        public string OtherGuaranteeReference { get; set; }
        public string CguAuthorisationNumber { get; set; }
        public bool UsePostponedVat { get; set; }
    }
}
