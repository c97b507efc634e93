/*
 * Maps one row of [Ncts].[NctsProfile] for PetaPoco. The row holds per-profile defaults and
 * authorisation settings such as the customs office code, representative details, package
 * defaults, a serial number range and a guarantee. The key is a Guid with autoIncrement off, so
 * NctsProfileId must be set before an insert. The audit columns here hold CreatedBy and ModifiedBy
 * as strings and ModifiedOn as a non-nullable DateTime, unlike NctsMovementPoco, so these values
 * can't be copied between the two classes without conversion.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[NctsProfile]")]
    [global::PetaPoco.PrimaryKey("NctsProfileId", autoIncrement = false)]
    public class NctsProfilePoco
    {
        [global::PetaPoco.Column("NctsProfileID")]
        public Guid NctsProfileId { get; set; }

        [global::PetaPoco.Column("DefaultProcedureTypeID")]
        public Guid? DefaultProcedureTypeId { get; set; }

        [global::PetaPoco.Column("ProfileDescription")]
        public string ProfileDescription { get; set; }

        [global::PetaPoco.Column("AuthorisationNumber")]
        public string AuthorisationNumber { get; set; }

        [global::PetaPoco.Column("CustomsOfficeCode")]
        public string CustomsOfficeCode { get; set; }

        [global::PetaPoco.Column("AuthorisedConsignor")]
        public bool AuthorisedConsignor { get; set; }

        [global::PetaPoco.Column("AuthorisedConsignee")]
        public bool AuthorisedConsignee { get; set; }

        [global::PetaPoco.Column("RepresentativeName")]
        public string RepresentativeName { get; set; }

        [global::PetaPoco.Column("RepresentativeCapacity")]
        public string RepresentativeCapacity { get; set; }

        [global::PetaPoco.Column("AgreedLocationOfGoods")]
        public string AgreedLocationOfGoods { get; set; }

        /// <summary>
        /// The column string keeps its capital O in COde, and it is the attribute, not the property
        /// name, that decides which column is read and written.
        /// </summary>
        [global::PetaPoco.Column("AgreedLocationOfGoodsCOde")]
        public string AgreedLocationOfGoodsCode { get; set; }

        [global::PetaPoco.Column("CustomsSubPlace")]
        public string CustomsSubPlace { get; set; }

        [global::PetaPoco.Column("AuthorisedGoodsLocationCode")]
        public string AuthorisedGoodsLocationCode { get; set; }

        /// <summary>
        /// A non-nullable int, so an unset value is written as 0.
        /// </summary>
        [global::PetaPoco.Column("ResultsDays")]
        public int ResultsDays { get; set; }

        [global::PetaPoco.Column("DefaultPackageKind")]
        public string DefaultPackageKind { get; set; }

        [global::PetaPoco.Column("DefaultPackageMarks")]
        public string DefaultPackageMarks { get; set; }

        [global::PetaPoco.Column("SenderTin")]
        public string SenderTin { get; set; }

        [global::PetaPoco.Column("DeclarationPlace")]
        public string DeclarationPlace { get; set; }

        [global::PetaPoco.Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [global::PetaPoco.Column("ModifiedBy")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Required here, unlike the nullable ModifiedOn on other tables, so if left unset it holds
        /// DateTime.MinValue.
        /// </summary>
        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Held as a string, not a bool, so whatever text the column holds is passed through
        /// unparsed.
        /// </summary>
        [global::PetaPoco.Column("TransitArrivalsOnly")]
        public string TransitArrivalsOnly { get; set; }

        [global::PetaPoco.Column("RowVersion")]
        public int RowVersion { get; set; }

        [global::PetaPoco.Column("DefaultPrincipleShortCode")]
        public string DefaultPrincipleShortCode { get; set; }

        [global::PetaPoco.Column("AuthorisedConsignorName")]
        public string AuthorisedConsignorName { get; set; }

        [global::PetaPoco.Column("BusinessContinuityAuthorisationNumber")]
        public string BusinessContinuityAuthorisationNumber { get; set; }

        /// <summary>
        /// NextSerialNumber and EndSerialNumber are both nullable, so a profile may have no serial
        /// range, and nothing in this class keeps Next at or below End.
        /// </summary>
        [global::PetaPoco.Column("NextSerialNumber")]
        public int? NextSerialNumber { get; set; }

        [global::PetaPoco.Column("EndSerialNumber")]
        public int? EndSerialNumber { get; set; }

        /// <summary>
        /// The guarantee type and reference sit directly on the profile, whereas
        /// ProfileGuaranteePoco reads its reference from a column named GuaranteeReferenceNumber.
        /// </summary>
        [global::PetaPoco.Column("GuaranteeTypeID")]
        public Guid? GuaranteeTypeId { get; set; }

        [global::PetaPoco.Column("GuaranteeReference")]
        public string GuaranteeReference { get; set; }
    }
}
