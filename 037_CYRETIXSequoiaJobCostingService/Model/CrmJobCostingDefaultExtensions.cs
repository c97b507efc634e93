/*
 * Maps CRM job costing defaults for an account between domain, data and DTO forms. ToDto copies
 * matching properties and then rebuilds the references. The account id becomes an entity
 * identifier, and each currency id, the invoicee id and the VAT code id are resolved through the
 * lookup service. The two terms of payment ids are loaded through the job costing data provider.
 * ToData goes the other way: it reduces each referenced object to its id and stores the result in
 * a private data class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
	internal static class CrmJobCostingDefaultExtensions
	{
		/// <summary>
		/// Takes the data object and converts it to the relevant dto object
		/// </summary>
		internal static CrmJobCostingDefaultDto ToDto( this IJobCostingCrmJobCostingDefaultData dataObject, IJobCostingDataProvider dataProvider, ISequoiaEntityLookupService lookupService )
		{
			var crmJobCostingDefaultDto = new CrmJobCostingDefaultDto();

			crmJobCostingDefaultDto.InjectFrom( dataObject );

			// The parent is always treated as an account, so the identifier carries AccountId with
			// the IAccount type name as EntityType.
			crmJobCostingDefaultDto.Parent = new EntityIdentifierDto { EntityId = dataObject.AccountId, EntityType = typeof( IAccount ).Name };

			// Currency ids are looked up one at a time, so the DTO list keeps the order of the
			// data object's list.
			foreach( var currencyId in dataObject.CurrencyList )
			{
				var currency = lookupService.GetSingleLookup<ICurrencyLookup>( "Id = '{0}'", currencyId );
				crmJobCostingDefaultDto.CurrencyList.Add( CurrencyLookupDtoMapper.ToDto( currency ) );
			}

			// The invoicee, both payment terms and the VAT code are optional, and each is filled
			// only when its id has a value. The invoicee is also skipped when its lookup returns
			// null.
			if( dataObject.InvoiceeId.HasValue )
			{
				var invoicee = lookupService.GetSingleLookup<IAccountLookup>( "Id = '{0}'", dataObject.InvoiceeId.Value );

				if( invoicee != null )
				{
					crmJobCostingDefaultDto.Invoicee = AccountLookupDtoMapper.ToDto( invoicee );
				}
			}

			if( dataObject.TermsOfPaymentDutyVatId.HasValue )
			{
				crmJobCostingDefaultDto.VatPaymentTerms = GetTermsOfPayment( dataProvider, dataObject.TermsOfPaymentDutyVatId.Value );
			}

			if( dataObject.TermsOfPaymentGeneralTermsId.HasValue )
			{
				crmJobCostingDefaultDto.GeneralSalesTerms = GetTermsOfPayment( dataProvider, dataObject.TermsOfPaymentGeneralTermsId.Value );
			}

			if( dataObject.VatCodeId.HasValue )
			{
				var vatCode = lookupService.GetSingleLookup<IJobCostingVatCodeLookup>( "Id = '{0}'", dataObject.VatCodeId.Value );
				crmJobCostingDefaultDto.VatCode = JobCostingVatCodeLookupDtoMapper.ToDto( vatCode );
			}

			return crmJobCostingDefaultDto;
		}

		/// <summary>
		/// Loads one terms of payment record by id from the data provider and converts it with its
		/// ToDto extension.
		/// </summary>
		private static TermsOfPaymentDto GetTermsOfPayment( IJobCostingDataProvider dataProvider, Guid termsOfPaymentId )
		{
			var vatPaymentTerms = dataProvider.GetTermsOfPayment( termsOfPaymentId );
			return vatPaymentTerms.ToDto();
		}

		/// <summary>
		/// Takes the domain object and converts it to the relevant data object
		/// </summary>
		internal static IJobCostingCrmJobCostingDefaultData ToData( this ICrmJobCostingDefault domainObject )
		{
			var data = new CrmJobCostingDefaultData();

			data.InjectFrom( domainObject );

			// Without a parent, AccountId keeps its default of Guid.Empty.
			if( domainObject.Parent != null )
			{
				data.AccountId = domainObject.Parent.Id;
			}

			if( domainObject.Invoicee != null )
			{
				data.InvoiceeId = domainObject.Invoicee.Id;
			}

			if( domainObject.VatPaymentTerms != null )
			{
				data.TermsOfPaymentDutyVatId = domainObject.VatPaymentTerms.Id;
			}

			if( domainObject.GeneralSalesTerms != null )
			{
				data.TermsOfPaymentGeneralTermsId = domainObject.GeneralSalesTerms.Id;
			}

			if( domainObject.VatCode != null )
			{
				data.VatCodeId = domainObject.VatCode.Id;
			}

			// A null currency list on the domain object gives an empty list, so the data object's
			// CurrencyList is never null.
			data.CurrencyList = domainObject.CurrencyList?.Select( x => x.Id ).ToList() ?? new List<Guid>();

			return data;
		}

		#region Nested type: CrmJobCostingDefaultData

		/// <summary>
		/// Mappings from Domain To Data
		/// </summary>
		private class CrmJobCostingDefaultData : IJobCostingCrmJobCostingDefaultData
		{
			#region IJobCostingCrmJobCostingDefaultData Members

			/// <summary>
			/// Private implementation returned by ToData, filled by InjectFrom and the explicit id
			/// assignments there.
			/// </summary>
			public Guid CrmJobCostingDefaultId { get; set; }
			public Guid AccountId { get; set; }
			public Guid? InvoiceeId { get; set; }
			public Guid? TermsOfPaymentGeneralTermsId { get; set; }
			public Guid? TermsOfPaymentDutyVatId { get; set; }
			public Guid? VatCodeId { get; set; }
			public string AccountCode { get; set; }
			public bool ChargeVatAdvancementFee { get; set; }
			public decimal? RatePercentage { get; set; }
			public decimal? MinimumCharge { get; set; }
			public bool InvoicesViaCASS { get; set; }
			public IList<Guid> CurrencyList { get; set; }

			#endregion
		}

		#endregion
	}
}
