/*
 * Maps rows of the [Ncts].[CtGuaranteeReportView] view, keyed by NctsMovementID, into one summary
 * per movement with its dates, references, goods data and potential liability amounts.
 * GetPropertyNames returns the property names in the view's column style, where Guid keys end in
 * "ID" rather than "Id".
 */
using System;
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[CtGuaranteeReportView]")]
    [PrimaryKey("NctsMovementID", autoIncrement = false)]
    public class CtGuaranteeSummaryPoco
    {
        [Column("NctsMovementID")]
        public Guid NctsMovementId { get; set; }

        [Column("MovementDate")]
        public DateTime MovementDate { get; set; }

        [Column("MovementGuaranteeStatus")]
        public string MovementGuaranteeStatus { get; set; }

        [Column("IntoTransitDate")]
        public DateTime? IntoTransitDate { get; set; }

        [Column("WriteOffDate")]
        public DateTime? WriteOffDate { get; set; }

        [Column("GuaranteeReference")]
        public string GuaranteeReference { get; set; }

        [Column("MovementReference")]
        public string MovementReference { get; set; }

        [Column("LocalReference")]
        public string LocalReference { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("Value")]
        public Decimal? Value { get; set; }

        [Column("PotentialDuty")]
        public Decimal? PotentialDuty { get; set; }

        [Column("PotentialVat")]
        public Decimal? PotentialVat { get; set; }

        [Column("PotentialOther")]
        public Decimal? PotentialOther { get; set; }

        [Column("TotalPotentialLiability")]
        public Decimal? TotalPotentialLiability { get; set; }

        /// <summary>
        /// TransitDate sits beside IntoTransitDate and WriteOffDate. TransitDateQueryReplaceImpl
        /// can rewrite where-clause text that names [TransitDate] into conditions on those two
        /// columns.
        /// </summary>
        [Column("TransitDate")]
        public DateTime? TransitDate { get; set; }

        [Column("GrossWeight")]
        public Decimal? GrossWeight { get; set; }

        /// <summary>
        /// Reads the public properties by reflection and returns one name per property. Only a Guid
        /// property whose name ends in "Id" is renamed: NctsMovementId loses its last two
        /// characters and gains "ID", giving NctsMovementID, which matches its Column attribute.
        /// Every other name, such as MovementDate or GrossWeight, is returned unchanged. The order
        /// follows Type.GetProperties, which .NET does not promise to be declaration order.
        /// </summary>
        public static List<string> GetPropertyNames()
        {
            var propertyNames = new List<string>();

            // Get the type of a specific class.
            var propertyInfoList = typeof (CtGuaranteeSummaryPoco).GetProperties();
            foreach (var p in propertyInfoList)
            {
                var propName = p.Name;

                // The type test comes first, so a string property ending in "Id" would keep its
                // name.
                if (p.PropertyType == typeof (Guid) && p.Name.EndsWith("Id", StringComparison.CurrentCulture))
                {
                    // Trim the "Id" and add "ID".
                    propName = p.Name.Substring(0, p.Name.Length - 2) + "ID";
                }

                propertyNames.Add(propName);
            }


            return propertyNames;
        }
    }
}
