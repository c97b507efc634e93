/*
 * Extends the generated address row with two text renderings and two factories. ToString joins the
 * non-empty parts on one line. FormattedAddress instead runs a chain of helpers that each append
 * one section to a shared StringBuilder, then trims the trailing line break. Both factories mark
 * the new row active.
 */
using System;
using System.Text;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Address extends generated class AddressDataRow.
	/// </summary>
	[Serializable]
	public sealed class Address : AddressDataRow, IEditableEntity, ICreationDetails
	{
        private Address() : this(null) { }

		public Address(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Hides the nullable base column: a missing creator reads as Guid.Empty, while setting
        /// Guid.Empty stores that value rather than null.
        /// </summary>
        public Guid CreatedBy
        {
            get { return base.CreatedBy.HasValue ? base.CreatedBy.Value : Guid.Empty; }
            set { base.CreatedBy = value; }
        }

	    public string FormattedAddress
	    {
            get
            {
                return GenerateFormattedAddress();
            }
	    }

        /// <summary>
        /// Every non-empty part, country name included, is followed by ", ". For Street1 "1 Main"
        /// and City "Leeds" alone, the builder holds "1 Main, Leeds, ".
        /// </summary>
        public override string ToString()
	    {
            var result = new StringBuilder();
            result.Append(string.IsNullOrEmpty(Street1) ? 
                string.Empty : Street1 + ", ");
            result.Append(string.IsNullOrEmpty(Street2) ? 
                string.Empty : Street2 + ", ");
            result.Append(string.IsNullOrEmpty(Street3) ? 
                string.Empty : Street3 + ", ");
            result.Append(string.IsNullOrEmpty(City) ? 
                string.Empty : City + ", ");
            result.Append(string.IsNullOrEmpty(State) ? 
                string.Empty : State + ", ");
            result.Append(string.IsNullOrEmpty(PostCode) ? 
                string.Empty : PostCode + ", ");
            result.Append(string.IsNullOrEmpty(Country.CountryName) ?
                string.Empty : Country.CountryName  +  ", ");

            string customisedResult = result.ToString();

            // Cutting the last two characters removes the final ", ", giving "1 Main, Leeds". With
            // no parts the result is empty.
            if (customisedResult.Length > 0)
            {
                return customisedResult.Substring(0, customisedResult.Length - 2);
            }

            return string.Empty;
	    }
	    /// <summary>
	    /// Helpers append a bare comma so the later Replace can widen each one to ", ". That
	    /// Replace also widens commas inside field values.
	    /// </summary>
	    private string GenerateFormattedAddress()
	    {
            var builder = new StringBuilder();
            AddStreet1AndStreet2ToAddress(builder, ","); // ',' is to be replaced by ','+' '
            AddStreet3ToAddress(builder);
            AddCityStatePostCodeToAddress(builder, ","); // ',' is to be replaced by ','+' '
            AddCountryNameToAddress(builder);
            builder.Replace(",", ", ");
            string customisedResult = builder.ToString();
            // Each non-empty section ends in Environment.NewLine, and cutting two characters drops
            // the last "\r\n". For example, "1 Main", "Leeds", "LS1" and "UK" become "1 Main,
            // \r\nLeeds, LS1\r\nUK".
            if (customisedResult.Length > 0)
            {
                return customisedResult.Substring(0, customisedResult.Length - 2);
            }

            return string.Empty;
	    }
	    private void AddStreet1AndStreet2ToAddress(StringBuilder builder, string separator)
	    {
            bool isStreet1Invalid = string.IsNullOrEmpty(Street1);
            bool isStreet2Invalid = string.IsNullOrEmpty(Street2);
            builder.Append(isStreet1Invalid ? string.Empty :
            Street1 + separator);

            builder.Append(isStreet2Invalid ? string.Empty :
                Street2 + separator);

            // The line break is added only when at least one street was written, so an address
            // with no streets gets no blank first line.
            if (!isStreet1Invalid || !isStreet2Invalid)
            {
                builder.Append(Environment.NewLine);
            }
	    }
	    private void AddStreet3ToAddress(StringBuilder builder)
	    {
            builder.Append(string.IsNullOrEmpty(Street3) ?
                string.Empty : Street3 + "," + Environment.NewLine);
	    }
	    /// <summary>
	    /// Empty city, state and postcode add nothing, not even a line break.
	    /// </summary>
	    private void AddCityStatePostCodeToAddress(StringBuilder builder, string separator)
	    {
            string cityStatePostCode = AddCityStatePostcode(separator);

            if (string.IsNullOrEmpty(cityStatePostCode))
            {
                return;
            }
            builder.Append(cityStatePostCode);
            builder.Append(Environment.NewLine);
	    }
	    private string AddCityStatePostcode(string separator)
	    {
            StringBuilder result = new StringBuilder();
            result.Append(string.IsNullOrEmpty(City) ? 
                string.Empty : City + separator);
            result.Append(string.IsNullOrEmpty(State) ? 
                string.Empty : State + separator);
            result.Append(string.IsNullOrEmpty(PostCode) ?
                string.Empty : PostCode);

            // With no postcode, the last part written ends in the separator: "Leeds," becomes
            // "Leeds". Only one trailing comma is removed.
            RemoveEndingCharacters(result);
            return result.ToString();
	    }

        private static void RemoveEndingCharacters(StringBuilder builder)
        {
            if (builder.Length > 0 && builder[builder.Length - 1] == ',')
            {
                builder.Remove(builder.Length - 1, 1);
            }   
        }
	    private void AddCountryNameToAddress(StringBuilder builder)
	    {
            builder.Append(string.IsNullOrEmpty(Country.CountryName) ?
                string.Empty : Country.CountryName + Environment.NewLine);
	    }
        public static Address Create(PersistenceManager pManager)
        {
            var address = Create<Address>(pManager);
            address.IsActive = true;

            return address;
        } 
        public static Address Create(Address addressToCreateFrom)
        {
            var address = Create(addressToCreateFrom.PersistenceManager);

            CloneEntityValues(addressToCreateFrom, address);
            // This is set after cloning, so the copy is active even when the source is not.
            address.IsActive = true;
            return address;
        }
    }
}
