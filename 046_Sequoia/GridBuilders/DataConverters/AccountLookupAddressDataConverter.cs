using System;
using DevExpress.Data;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders.DataConverters
{
    /// <summary>
    /// Converts a Sequoia Account into an address that can be displayed within a grid.
    /// </summary>
    public class AccountLookupAddressDataConverter : IGridDataConverter
    {
        #region Properties

        /// <summary>
        /// Gets the unbound column type that is being converted.
        /// </summary>
        /// <returns>The data type that this column data converter is converting data for.</returns>
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Converts the underlying data objects into a format that can be understood by the grid.
        /// </summary>
        /// <param name="rowData">The complete object that represents the grids underlying object.</param>
        /// <returns> An object that can be understood by the grid.</returns>
        public object Convert(object rowData)
        {
            return GetAddressFromAccountLookupObject(rowData as IAccountLookup);
        }

        /// <summary>
        /// Builds up a string representation of the address associated with a <see cref="IAccountLookup"/>.
        /// </summary>
        /// <param name="accountLookup">The account look up</param>
        /// <returns>a string containing the address of the account lookup.</returns>
        private string GetAddressFromAccountLookupObject(IAccountLookup accountLookup)
        {
            if (accountLookup == null)
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder();
            BuildAddressString(builder, accountLookup.Street);
            BuildAddressString(builder, accountLookup.City);
            BuildAddressString(builder, accountLookup.State);
            BuildAddressString(builder, accountLookup.PostCode);
            BuildAddressString(builder, accountLookup.CountryCode);

            string address = builder.ToString();
            return address.Length <= 0 ? string.Empty : address.Substring(0, address.Length - 2);
        }

        /// <summary>
        /// Appends an address component if it is populated with the builder.
        /// </summary>
        /// <param name="builder">The builder to append the address component to.</param>
        /// <param name="addressComponent">The address component to append.</param>
        private void BuildAddressString(StringBuilder builder, string addressComponent)
        {
            if (String.IsNullOrEmpty(addressComponent))
            {
                builder.Append(String.Empty);
                return;
            }

            builder.Append(addressComponent);
            builder.Append(", ");
        }
        #endregion
    }
}
