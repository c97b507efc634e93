/*
 * Turns a ConsignmentCategory business object into display text for formatted cells and for
 * unbound grid columns. The DataConverter path (FormatCore) and the grid path (Convert) both lead
 * into one static lookup. That lookup compares the value with each known category row, taken from
 * the value's own persistence manager, and returns the matching resource text.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;
using System;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ConsignmentCategoryConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Always false: the converter only formats, and it offers no parsing of text back into a
        /// category.
        /// </summary>
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Declares that the unbound grid column filled by Convert holds strings.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(ConsignmentCategory);
            }
        }

        /// <summary>
        /// A value that is already a string is returned unchanged. Anything else is cast with as,
        /// so a value of another type reaches the lookup as null.
        /// </summary>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return GetCategoryDescription(pValue as ConsignmentCategory);
        }

        /// <summary>
        /// Grid entry point. It uses the same lookup as FormatCore, but without the string
        /// pass-through.
        /// </summary>
        public object Convert(object rowData)
        {
            return GetCategoryDescription(rowData as ConsignmentCategory);
        }

        private static object GetCategoryDescription(ConsignmentCategory consignmentCategory)
        {
            // A value that IsBusinessObjectNull treats as null gives an empty string, and the
            // checks below, which read its PersistenceManager, are skipped.
            if (BusinessObjectFunctions.IsBusinessObjectNull(consignmentCategory))
            {
                return string.Empty;
            }

            // Checks run from top to bottom and the first match wins. Each reference row is
            // fetched through the category's own PersistenceManager before the == comparison.
            if (consignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionBasic;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionMaster;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionHouse;
            }
            
            if (consignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionPrearrivalBasic;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionPrearrivalMaster;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionPrearrivalHouse;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionSplit;
            }

            // Split house shares the split text with split basic, so the two are not told apart on
            // screen.
            if (consignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionSplit;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.FreightOnlyConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionFreightOnly;
            }

            // A category that matches none of the nine rows falls back to the unidentified text
            // rather than to an empty string.
            return Resources.ConsignmentCategoryDescriptionUnidentified;
        }
    }
}
