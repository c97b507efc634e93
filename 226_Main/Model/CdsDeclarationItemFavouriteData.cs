/*
 * Converts item favourites for CDS declarations between their stored data record and the domain
 * entity. Going to the domain, the entity is created through the provider with the stored id, and
 * the account link is rebuilt as an entity identifier. Going to data, an empty domain id is
 * replaced by a newly generated one, and the account identifier is flattened back to its Guid.
 */
using CYRETIX.Common;
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService.Model
{
	#region Extension Methods

	public static class CdsDeclarationItemFavouriteDataExtensions
	{
		#region Public Method

		public static ICdsDeclarationItemFavourite ToDomain(this ICdsDeclarationItemFavouriteData data, 
			IDomainEntitiesProvider domainEntitiesProvider)
		{
            // The entity is created with the stored id first, and same-named values are then
            // injected over it.
            ICdsDeclarationItemFavourite domainEntity = domainEntitiesProvider
				.CreateSequoiaEntity<ICdsDeclarationItemFavourite>(data.CdsDeclarationItemFavouriteId);
			domainEntity.InjectFrom(data);
			// The account reference is held as a raw Guid in data but as an entity identifier in
			// the domain, so it is converted explicitly.
			domainEntity.AccountIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IAccount>(data.AccountIAccountId);
			return domainEntity;
		}

		public static ICdsDeclarationItemFavouriteData ToData(this ICdsDeclarationItemFavourite domain)
		{
			var data = new CdsDeclarationItemFavouriteData();
			data.InjectFrom(domain);
			// An unsaved entity (Id equal to Guid.Empty) gets a fresh id from GuidComb.NewComb;
			// any other id is kept as is.
			data.CdsDeclarationItemFavouriteId = domain.Id == Guid.Empty ? GuidComb.NewComb() : domain.Id;
			// Requires AccountIdentifier to be set on the domain entity, because its Id is read
			// directly.
			data.AccountIAccountId = domain.AccountIdentifier.Id;
			return data;
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// Concrete data record created by ToData. The additional-code properties are lists that
	/// injection copies by reference type match.
	/// </summary>
	internal class CdsDeclarationItemFavouriteData : ICdsDeclarationItemFavouriteData
	{
		#region Public Properties
		public Guid CdsDeclarationItemFavouriteId { get; set; }
		public Guid AccountIAccountId { get; set; }
		public string CommodityCode { get; set; }
		public IList<string> CommodityAdditionalCodes { get; set; }
		public string GoodsDescription { get; set; }
		public string ProcedureCode { get; set; }
		public IList<string> ProcedureAdditionalCodes { get; set; }
		public string Preference { get; set; }
		public string OriginCountry { get; set; }
		public string CountryOfPreferentialOrigin { get; set; }
		public string DispatchCountry { get; set; }
		public string DestinationCountry { get; set; }
		public bool IsImport { get; set; }
		public bool IsExport { get; set; }
		#endregion
	}
}
