using System;
using System.Globalization;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
	internal static partial class StockRemovalMapper
	{
		private class StockPartyData : IStockPartyData, IComparable<IStockPartyData>
		{
			#region IStockPartyData Members

			public Guid StockPartyId { get; set; }

			/// <summary>
			/// Id of the account (if any). This identifies the EORI in relations to AIs and can be used potentially for validation
			/// of stock removals. If the party exists under multiple of the users account then one is chosen (the warehouse
			/// should decide how to pick the correct one).
			/// </summary>
			public Guid? AccountId { get; set; }

			/// <summary>
			/// Country of the party
			/// </summary>
			public Guid CountryId { get; set; }

			/// <summary>
			/// TRAD_PARTY_CODE. eori or ntc
			/// </summary>
			public string Eori { get; set; }

			/// <summary>
			/// TRAD_NAME
			/// </summary>
			public string Name { get; set; }

			/// <summary>
			/// TRAD_SHORT_CODE  (for CYRETIX - this is a unique customer tag used in the bizuit GUI). This will be unique for the customer.
			/// </summary>
			public string ShortCode { get; set; }

			/// <summary>
			/// TRAD_STREET
			/// </summary>
			public string Street { get; set; }

			/// <summary>
			/// TRAD_CITY.
			/// </summary>
			public string City { get; set; }

			/// <summary>
			/// TRAD_STATE.
			/// </summary>
			public string State { get; set; }

			/// <summary>
			/// TRAD_POST_CODE
			/// </summary>
			public string PostCode { get; set; }

			#endregion

			#region IComparable<IStockPartyData> Members

			public int CompareTo(IStockPartyData other)
			{
				return String.Compare(ShortCode, other.ShortCode, true, CultureInfo.InvariantCulture);
			}

			#endregion IComparable<IStockPartyData> Members

			public bool IsEmpty()
			{
				return string.IsNullOrEmpty(Eori)
					       && string.IsNullOrEmpty(Name)
						   && string.IsNullOrEmpty(ShortCode)
						   && string.IsNullOrEmpty(Street)
						   && string.IsNullOrEmpty(City)
						   && string.IsNullOrEmpty(State)
						   && string.IsNullOrEmpty(PostCode)
						   && (CountryId == Guid.Empty);
			}
		}
	}
}
