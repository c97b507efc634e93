/*
 * One regulatory control entry: a country lookup object plus three identifier strings. They are
 * kept as separate properties, with no checks and no link enforced between them.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlRegulatoryControlInformation : IFhlRegulatoryControlInformation
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public ICountryLookup Country { get; set; }

		public string InformationIdentifier { get; set; }

		public string ControlInformationIdentifier { get; set; }

		public string RegulatoryControlInformationIdentifier { get; set; }
	}
}
