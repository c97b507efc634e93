/*
 * Turns a collection or delivery note address into one comma-separated line for an unbound grid
 * column. Convert feeds each address part through AppendAddressData, which skips null or empty
 * parts and adds a trailing ", " to the rest. The final separator is then cut off.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Transportation.DataConverters {
    public class CollectionDeliveryNoteAddressConverter : IGridDataConverter {
        #region Implementation of IGridDataConverter

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var address = rowData as ICollectionDeliveryNoteAddress;
            if (address == null)
            {
                return string.Empty;
            }

            var text = new System.Text.StringBuilder();
            AppendAddressData(text, address.Street1);
            AppendAddressData(text, address.Street2);
            AppendAddressData(text, address.Street3);
            AppendAddressData(text, address.City);
            AppendAddressData(text, address.State);
            AppendAddressData(text, address.PostCode);
            if (address.Country != null)
            {
                AppendAddressData(text, address.Country.CountryName);
            }

            string str = text.ToString();
            // Dropping two characters removes the last ", ", so "1 High St, Leeds, " becomes "1
            // High St, Leeds". The length check keeps an all-empty address from calling Substring
            // with a length of -2.
            return (str.Length > 0 ? str.Substring(0, str.Length - 2) : string.Empty);
        }
        #endregion

        private void AppendAddressData(System.Text.StringBuilder builder, string addressData)
        {
            if (!string.IsNullOrEmpty(addressData))
            {
                builder.AppendFormat("{0}, ", addressData);
            }
        }
    }
}
