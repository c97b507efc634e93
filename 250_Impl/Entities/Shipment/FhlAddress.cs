/*
 * One party address in an FHL manifest. FhlManifest uses this shape for both its shipper and
 * consignee. It keeps place fields as plain text and holds a list of contact entries.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlAddress : IFhlAddress
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public string Name { get; set; }

		public string Street { get; set; }

		public string Place { get; set; }

		public string State { get; set; }

		public string PostCode { get; set; }

		public string Country { get; set; }

		public IList<IFhlAddressContact> FhlAddressContacts { get; set; }

		public string TraderIdentifier { get; set; }

		/// <summary>
		/// Creates an empty contact list so callers can add contacts without a null check.
		/// Assigning the property replaces this list.
		/// </summary>
		public FhlAddress()
		{
			FhlAddressContacts = new List<IFhlAddressContact>();
		}
	}
}
