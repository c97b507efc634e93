namespace CYRETIX.Sequoia.TransportationService.Model
{
	using System;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;

	/// <summary>
	/// Represents an Addition FWB Addreess.
	/// </summary>
	public class AirWaybillFwbAddressData : IAirWaybillFwbAddressData
	{
		/// <summary>
		/// The Id of the AwbFwbAddress.
		/// </summary>
		public Guid AirWaybillFwbAddressId
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the street.
		/// </summary>
		/// <value>The street.</value>
		public string Street
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the place.
		/// </summary>
		/// <value>The place.</value>
		public string Place
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The state.</value>
		public string State
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the post code.
		/// </summary>
		/// <value>The post code.</value>
		public string PostCode
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the country.
		/// </summary>
		/// <value>The country.</value>
		public string Country
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the contact identifer.
		/// </summary>
		/// <value>The contact identifer.</value>
		public string ContactIdentifer
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the contact number.
		/// </summary>
		/// <value>The contact number.</value>
		public string ContactNumber
		{
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the trader identifier.
		/// </summary>
		/// <value>The trader identifier.</value>
		public string TraderIdentifier
		{
			get; 
			set; 
		}
	}
}
