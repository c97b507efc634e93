using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData
{
	/// <summary>
	/// Defines the interface for a QUASALIX Supervising Office reference data object.
	/// </summary>
	public interface IQuasalixSupervisingOffice : ISequoiaEntity, IUniqueIdentifier
	{
		/// <summary>
		/// Gets or sets a value indicating whether this instance is default.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is default; otherwise, <c>false</c>.
		/// </value>
		bool IsDefault { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		string Name { get; set; }

		/// <summary>
		/// Gets or sets the street.
		/// </summary>
		/// <value>
		/// The street.
		/// </value>
		string Street { get; set; }

		/// <summary>
		/// Gets or sets the city.
		/// </summary>
		/// <value>
		/// The city.
		/// </value>
		string City { get; set; }

		/// <summary>
		/// Gets or sets the post code.
		/// </summary>
		/// <value>
		/// The post code.
		/// </value>
		string PostCode { get; set; }

		/// <summary>
		/// Gets or sets the search hash.
		/// </summary>
		/// <value>
		/// The search hash.
		/// </value>
		string SearchHash { get; set; }

		/// <summary>
		/// Gets or sets the country.
		/// </summary>
		/// <value>
		/// The country.
		/// </value>
		ICountryLookup Country { get; set; }

		/// <summary>
		/// Gets or sets the created by.
		/// </summary>
		/// <value>
		/// The created by.
		/// </value>
		Nullable<Guid> CreatedBy { get; set; }

		/// <summary>
		/// Gets or sets the created on.
		/// </summary>
		/// <value>
		/// The created on.
		/// </value>
		Nullable<DateTime> CreatedOn { get; set; }

		/// <summary>
		/// Gets or sets the modified by.
		/// </summary>
		/// <value>
		/// The modified by.
		/// </value>
		Nullable<Guid> ModifiedBy { get; set; }

		/// <summary>
		/// Gets or sets the modified on.
		/// </summary>
		/// <value>
		/// The modified on.
		/// </value>
		Nullable<DateTime> ModifiedOn { get; set; }
	}
}
