using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Country associated to a commodity measure
	/// </summary>
	public class CommodityMeasureCountry : ICommodityMeasureCountry
	{
		/// <summary>
		/// Unique identifier
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Reference to parent domain object
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// ISO Code of the country
		/// </summary>
		public string IsoCountryCode { get; set; }

		/// <summary>
		/// Name of the country
		/// </summary>
		public string CountryName { get; set; }
	}
}
