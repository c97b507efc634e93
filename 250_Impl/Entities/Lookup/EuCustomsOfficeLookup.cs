/*
 * Data holder behind IEuCustomsOfficeLookup keeping an office reference string and a name, with no
 * logic attached.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class EuCustomsOfficeLookup : IEuCustomsOfficeLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }
		public string CustomsOfficeReference { get; set; }
		public string Name { get; set; }
	}
}
