/*
 * Pairs a ContactIdentifier string with a Number string for an FhlAddress contact list. Both are
 * free text with no checks.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlAddressContact : IFhlAddressContact
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public string ContactIdentifier { get; set; }

		public string Number { get; set; }
	}
}
