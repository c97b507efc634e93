/*
 * One house waybill entry in FhlManifest.HouseWaybillDetailsData. It combines a summary, a goods
 * description, commodity code strings and other control information. With no constructor, the list
 * and the child objects are null until assigned.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlHouseWaybillDetails : IFhlHouseWaybillDetails
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public IFhlHouseWaybillSummary HouseWaybillSummaryData { get; set; }

		public string GoodsDescriptionData { get; set; }

		public IList<string> HarmonisedCommodityCodeData { get; set; }

		public IFhlOtherControlInformation OtherControlInformationData { get; set; }
	}
}
