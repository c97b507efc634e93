/*
 * Plain data object for a named waybill text, built from the domain entity by
 * AirWaybillTextExtensions.ToData.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model {
	class AirWaybillTextData : IAirWaybillTextData {
		public Guid AirWaybillTextId { get; set; }
		public string Name { get; set; }
		public string Text { get; set; }
	}
}
