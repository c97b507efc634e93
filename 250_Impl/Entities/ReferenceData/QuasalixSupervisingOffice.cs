/*
 * Holds one supervising office record: a name, a street, city and post code address with a country
 * lookup, an IsDefault flag, a SearchHash string and nullable audit stamps. With no constructor or
 * logic, every member starts null or false.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.ReferenceData
{
	public class QuasalixSupervisingOffice : IQuasalixSupervisingOffice
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public bool IsDefault { get; set; }

		public string Name { get; set; }

		public ICountryLookup Country { get; set; }

		public string Street { get; set; }

		public string City { get; set; }

		public string PostCode { get; set; }

		public string SearchHash { get; set; }

		public Guid? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public Guid? ModifiedBy { get; set; }

		public DateTime? ModifiedOn { get; set; }
	}
}
