/*
 * Short address record that holds only key, name, code and EORI for the data provider.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model {
	class CollectionDeliveryNoteAddressSummaryData : ICollectionDeliveryNoteAddressSummaryData {
		public Guid PrimaryKey { get; set; }
		public string Name { get; set; }
		public string Code { get; set; }
		public string Eori { get; set; }
	}
}
