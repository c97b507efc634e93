using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents goods location in Ctc response 043.
	/// </summary>
	public class CtcResponse043GoodsLocation : ICtcResponse043GoodsLocation
	{
		/// <summary>
		/// Gets or sets the guid.
		/// </summary>
		/// <value>The id.</value>
		public Guid Id { get; set; }

		/// <summary>
		/// Gets or sets the parent.
		/// </summary>
		/// <value>
		/// The parent.
		/// </value>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Gets or sets the identification qualifier.
		/// </summary>
		/// <value>
		/// The identification qualifier.
		/// </value>
		public string IdentificationQualifier { get; set; }

		/// <summary>
		/// Gets or sets the un locode.
		/// </summary>
		/// <value>
		/// The un locode.
		/// </value>
		public string UNLocode { get; set; }

		/// <summary>
		/// Gets or sets the country.
		/// </summary>
		/// <value>
		/// The country.
		/// </value>
		public string Country { get; set; }

		/// <summary>
		/// Gets or sets the latitude.
		/// </summary>
		/// <value>
		/// The latitude.
		/// </value>
		public string Latitude { get; set; }

		/// <summary>
		/// Gets or sets the longitude.
		/// </summary>
		/// <value>
		/// The longitude.
		/// </value>
		public string Longitude { get; set; }

		/// <summary>
		/// Gets or sets the address street.
		/// </summary>
		/// <value>
		/// The address street.
		/// </value>
		public string AddressStreet { get; set; }

		/// <summary>
		/// Gets or sets the address post code.
		/// </summary>
		/// <value>
		/// The address post code.
		/// </value>
		public string AddressPostCode { get; set; }

		/// <summary>
		/// Gets or sets the address city.
		/// </summary>
		/// <value>
		/// The address city.
		/// </value>
		public string AddressCity { get; set; }
	}
}
