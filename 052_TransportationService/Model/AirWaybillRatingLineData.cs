/*
 * Carries one rating line of an air waybill for the data provider, ordered by DisplayOrder. Pieces
 * is kept as text, while the weights, rate, charge and total are nullable decimals that may each
 * be left empty.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model {
	public class AirWaybillRatingLineData : IAirWaybillRatingLineData {
		public Guid AirWaybillRatingLineId { get; set; }
		public Guid AirWaybillId { get; set; }
		public int DisplayOrder { get; set; }
		public string Pieces { get; set; }
		public decimal? ChargableWeight { get; set; }
		public decimal? Charge { get; set; }
		public string Commodity { get; set; }
		public decimal? GrossWeight { get; set; }
		public decimal? RatePerKilo { get; set; }
		public decimal? Total { get; set; }
		public string UnitOfMeasure { get; set; }
		public string WeightClassCode { get; set; }
	}
}
