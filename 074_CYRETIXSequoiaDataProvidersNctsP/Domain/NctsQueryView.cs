/*
 * PetaPoco mapping for the [Ncts].[NctsFindView] view, one flattened row per NCTS movement
 * carrying display names, statuses, party names and EORIs, countries, transport and guarantee
 * figures. GetPropertyNames reflects over the class to produce its property names, turning the
 * suffix Id into ID for plain Guid properties so those names match the spelling used in their
 * Column attributes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsFindView]")]
    [PrimaryKey("NctsMovementID", AutoIncrement = false)]

    // ReSharper disable once InconsistentNaming
    public class NctsFindPoco
    {
        #region Properties

        [Column("NctsMovementID")]
        public Guid NctsMovementId { get; set; }

        [Column("NctsDeclarationID")]
        public Guid? NctsDeclarationId { get; set; }

        [Column("NctsArrivalID")]
        public Guid? NctsArrivalId { get; set; }

        /// <summary>
        /// Text here, unlike the int MovementType in NctsMovementData.
        /// </summary>
        [Column("MovementType")]
        public string MovementType { get; set; }

        [Column("DeclarationType")]
        public string DeclarationType { get; set; }

        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [Column("DeclarationStatus")]
        public string DeclarationStatus { get; set; }

        [Column("MovementStatus")]
        public string MovementStatus { get; set; }

        [Column("MovementStatusDetail")]
        public string MovementStatusDetail { get; set; }

        /// <summary>
        /// Non-nullable, while IntoTransitDate and WriteOffDate may be null.
        /// </summary>
        [Column("MovementStatusDate")]
        public DateTime MovementStatusDate { get; set; }

        [Column("IntoTransitDate")]
        public DateTime? IntoTransitDate { get; set; }

        [Column("WriteOffDate")]
        public DateTime? WriteOffDate { get; set; }

        [Column("Procedure")]
        public string Procedure { get; set; }

        [Column("ConsigneeName")]
        public string ConsigneeName { get; set; }

        [Column("ConsigneeEori")]
        public string ConsigneeEori { get; set; }

        [Column("ConsignorName")]
        public string ConsignorName { get; set; }

        [Column("ConsignorEori")]
        public string ConsignorEori { get; set; }

        [Column("PrincipalName")]
        public string PrincipalName { get; set; }

        [Column("PrincipalEori")]
        public string PrincipalEori { get; set; }

        [Column("GuaranteeDetail")]
        public string GuaranteeDetail { get; set; }

        [Column("DestinationCountry")]
        public string DestinationCountry { get; set; }

        [Column("DispatchCountry")]
        public string DispatchCountry { get; set; }

        [Column("TransportIdentity")]
        public string TransportIdentity { get; set; }

        [Column("TransportCountry")]
        public string TransportCountry { get; set; }

        [Column("TransportMode")]
        public string TransportMode { get; set; }

        [Column("TotalGrossMass")]
        public double? TotalGrossMass { get; set; }

        [Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }

        [Column("PotentialGuaranteeAmount")]
        public decimal? PotentialGuaranteeAmount { get; set; }

        #endregion
        /// <summary>
        /// Builds the list by reflection rather than from a fixed list, so adding a property adds
        /// its name with no other change; Type.GetProperties does not guarantee any order, so
        /// callers should not rely on position.
        /// </summary>
        public static List<string> GetPropertyNames()
        {
            var result = new List<string>();
            // Returns the public properties of this class, and it declares no public static ones,
            // so only the mapped properties are listed.
            var propertyInfos = typeof(NctsFindPoco).GetProperties();

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                var propertyName = propertyInfo.Name;
                // Only properties of exactly type Guid are renamed; Guid? and string properties
                // are added with their names unchanged.
                if ((propertyInfo.PropertyType == typeof(Guid)) && (propertyInfo.Name.EndsWith("Id", StringComparison.CurrentCulture)))
                {
                    // Drops the last two characters and appends ID: NctsMovementId has 14
                    // characters, Substring(0, 12) gives NctsMovement, and the result is
                    // NctsMovementID, matching its Column attribute.
                    propertyName = propertyInfo.Name.Substring(0, propertyInfo.Name.Length - 2) + "ID";
                }

                // Every property is added once, renamed or not, so the list has one entry per
                // public property.
                result.Add(propertyName);
            }

            return result;
        }
    }
}
