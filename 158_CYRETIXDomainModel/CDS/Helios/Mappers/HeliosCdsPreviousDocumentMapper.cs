/*
 * Maps a Helios previous document to a domain one created by the provider, copying category, type,
 * reference and Order. A null source yields null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsPreviousDocumentMapper
	{
		public static ICdsPreviousDocument ToDomain(this HeliosCdsPreviousDocument mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();

			mapTo.Category = mapFrom.Category;
			mapTo.Type = mapFrom.Type;
			mapTo.Reference = mapFrom.Reference;
			// Identifier is turned into text with ToString, and a null Identifier stays null
			// instead of causing an exception.
			mapTo.Identifier = mapFrom.Identifier != null ? mapFrom.Identifier.ToString() : null;
			mapTo.Order = mapFrom.Order;

			return mapTo;
		}
	}
}
