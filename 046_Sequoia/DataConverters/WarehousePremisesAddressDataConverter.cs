using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    /// <summary>
    /// Class for converting <see cref="WarehousePremises"/> object to formatted address string which is then displayed in the grid.
    /// </summary>
    public class WarehousePremisesAddressDataConverter : IGridDataConverter
    {
        /// <summary>
        /// Gets column type to which this converter converts to.
        /// </summary>
        /// <returns>Column type to which this converter converts to.</returns>
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        /// <summary>
        /// Converts warehouse premises to formatted address.
        /// </summary>
        /// <param name="rowData">Datasource which is bound to the grid.</param>
        /// <returns>Formatted address.</returns>
        public object Convert(object rowData)
        {
            WarehousePremises warehousePremises = rowData as WarehousePremises;
            if (BusinessObjectFunctions.IsBusinessObjectNull(warehousePremises))
            {
                return string.Empty;
            }
            return GetFormattedAddress(warehousePremises);
        }

        /// <summary>
        /// Gets formatted address.
        /// </summary>
        /// <param name="warehousePremises">Warhouse premises.</param>
        /// <returns>Formatted address.</returns>
        private string GetFormattedAddress(WarehousePremises warehousePremises)
        {
            StringBuilder formattedAddressBuilder = new StringBuilder();
            if (string.IsNullOrEmpty(warehousePremises.Street1))
            {
                return formattedAddressBuilder.ToString();
            }
            AppendAddressData(formattedAddressBuilder, warehousePremises.Street1);
            AppendAddressData(formattedAddressBuilder, warehousePremises.Street2);
            AppendAddressData(formattedAddressBuilder, warehousePremises.Street3);
            AppendAddressData(formattedAddressBuilder, warehousePremises.City);
            AppendAddressData(formattedAddressBuilder, warehousePremises.State);
            AppendAddressData(formattedAddressBuilder, warehousePremises.PostCode);
            if (BusinessObjectFunctions.IsBusinessObjectNull(warehousePremises.Country))
            {
                formattedAddressBuilder.Remove(formattedAddressBuilder.Length - 2, 2);
            }
            else
            {
                formattedAddressBuilder.Append(warehousePremises.Country.IsoCode);
            }
            return formattedAddressBuilder.ToString();
        }

        /// <summary>
        /// Appends address data to the builder.
        /// </summary>
        /// <param name="builder">Builder to which address data should be appended to.</param>
        /// <param name="data">Address data.</param>
        private void AppendAddressData(StringBuilder builder, string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                builder.Append(data.Trim() + ", ");
            }
        }
    }
}
