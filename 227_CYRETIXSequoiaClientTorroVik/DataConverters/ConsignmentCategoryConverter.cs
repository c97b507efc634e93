using System;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

using FensaFen.Common.EntityModel;
using FensaFen.UI;

using global::DevExpress.Data;

namespace CYRETIX.Sequoia.Client.TorroVik.DataConverters
{
    /// <summary>
    /// A converter class, consumed by DevExpress, to asssist in determining what is
    /// displayed within a grid cell.
    /// </summary>
    public class ConsignmentCategoryConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Is the converter able to parse a value from the grid.
        /// </summary>
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// What type of un-bound column does this converter support.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        /// <summary>
        /// What data type is supported for the column.
        /// </summary>
        public override Type DataType
        {
            get
            {
                return typeof(ConsignmentCategory);
            }
        }

        /// <summary>
        /// Converts the value in the grid's cell to the relevant string value.
        /// </summary>
        /// <param name="desiredType">The desired type to convert to.</param>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value to use in the grid cell.</returns>
        protected override object FormatCore(Type desiredType, object value)
        {
            if (value is string)
            {
                return value;
            }

            return GetCategoryDescription(value as ConsignmentCategory);
        }

        #region IGridDataConverter Members

        /// <summary>
        /// Converts the value in the grid's cell to the relevant string value.
        /// </summary>
        /// <param name="rowData">The value to convert.</param>
        /// <returns>The value to use in the grid cell.</returns>
        public object Convert(object rowData)
        {
            return GetCategoryDescription(rowData as ConsignmentCategory);
        }

        private static object GetCategoryDescription(ConsignmentCategory consignmentCategory)
        {
            if (consignmentCategory.IsBusinessObjectNull())
            {
                return string.Empty;
            }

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
                return Resources.ConsignmentCategoryDescriptionBasic;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionMaster;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionHouse;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionSplit;
            }

            if (consignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(consignmentCategory.PersistenceManager))
            {
                return Resources.ConsignmentCategoryDescriptionSplit;
            }

            return Resources.ConsignmentCategoryDescriptionUnidentified;
        }

        #endregion
    }
}
