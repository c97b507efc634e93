/*
 * Converts one Helios document reference into a domain reference created by the provider. Most
 * fields are copied directly, but some are renamed: ExemptionCode becomes Status, and the
 * write-off units and quantity become Unit and Quantity.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsDocumentCertificateAuthorisationReferenceMapper
	{
		public static ICdsDocumentCertificateAuthorisationReference ToDomain(this HeliosCdsDocumentCertificateAuthorisationReference mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();

            // Category and Type are concatenated into the domain Type, e.g. "A" and "B" give "AB".
            // A null part adds nothing, so both null give an empty string, not null.
            var type = new StringBuilder(mapFrom.Category).Append(mapFrom.Type);

		    mapTo.Type = type.ToString();
			mapTo.Status = mapFrom.ExemptionCode;
			mapTo.Identifier = mapFrom.Identifier;
			mapTo.Order = mapFrom.Order;
			mapTo.Unit = mapFrom.WriteOffUnits;
			mapTo.Quantity = mapFrom.WriteOffQuantity;
			mapTo.Reason = mapFrom.Reason;
			mapTo.ValidityDate = mapFrom.ValidityDate;
			mapTo.IssuingAuthority = mapFrom.IssuingAuthority;

			return mapTo;
		}
	}
}
