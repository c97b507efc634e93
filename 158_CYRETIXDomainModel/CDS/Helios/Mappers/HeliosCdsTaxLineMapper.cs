/*
 * Builds a domain tax line from a Helios tax line through the provider, copying type, payment
 * method, payable amount, total and Order. A null source returns null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsTaxLineMapper
	{
		public static ICdsTaxline ToDomain(this HeliosCdsTaxline mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();

			mapTo.Type = mapFrom.Type;
			mapTo.MethodOfPayment = mapFrom.MethodOfPayment;
			// Field names change here: the ad valorem base and currency fill TaxBaseAmount and
			// TaxBaseCurrency, and the specific base and measure fill TaxBaseQuantity and
			// MeasurementUnit.
			mapTo.TaxBaseAmount = mapFrom.AdValoremTaxBase;
			mapTo.TaxBaseCurrency = mapFrom.AdValoremTaxCurrency;
			mapTo.TaxBaseQuantity = mapFrom.SpecificTaxBase;
			mapTo.MeasurementUnit = mapFrom.SpecificTaxMeasure;
			mapTo.TaxPayable = mapFrom.TaxPayable;
			mapTo.Total = mapFrom.Total;
			mapTo.Order = mapFrom.Order;
			
			return mapTo;
		}
	}
}
