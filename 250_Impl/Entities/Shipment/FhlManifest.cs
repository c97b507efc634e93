/*
 * Root of an FHL manifest: one master air waybill consignment and a list of house waybill details.
 * It also holds consignee and shipper addresses of the same FhlAddress type, plus charge
 * declarations.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlManifest : IFhlManifest
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public IFhlMasterAirWaybillConsignment MasterAirWaybillConsignmentData { get; set; }

		public IList<IFhlHouseWaybillDetails> HouseWaybillDetailsData { get; set; }

		public IFhlAddress ConsigneeData { get; set; }

		public IFhlAddress ShipperData { get; set; }

		public IFhlChargeDeclarations ChargeDeclarationsData { get; set; }

		/// <summary>
		/// Only the house waybill list is created here. The master consignment, both addresses and
		/// the charges stay null until assigned.
		/// </summary>
		public FhlManifest()
		{
			HouseWaybillDetailsData = new List<IFhlHouseWaybillDetails>();
		}
	}
}
