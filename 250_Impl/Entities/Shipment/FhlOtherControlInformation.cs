/*
 * Wraps the regulatory control entries of one house waybill. The list has no initialiser, so it is
 * null until assigned.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlOtherControlInformation : IFhlOtherControlInformation
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public IList<IFhlRegulatoryControlInformation> RegulatoryControlInformation { get; set; }
	}
}
