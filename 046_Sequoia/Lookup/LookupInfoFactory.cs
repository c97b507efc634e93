/*
 * LookupInfoFactory maps each lookup interface type to an ordered list of lookup descriptions and
 * serves them on request. The constructor fills the map before any caller can reach it.
 * RegisterLookupInformation adds more entries later through the same path. A type can hold several
 * entries. Callers pick one either as the default, which is the first entry whose identifier is
 * null or empty, or by an exact identifier match. Since both searches take the first match, the
 * order in which entries are registered decides which one is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo;
using CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo.SafetyAndSecurity;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.Lookup
{
	public class LookupInfoFactory : ILookupInfoFactory
	{
		/// <summary>
		/// Lists are created only when a type is first registered, and each list keeps insertion
		/// order, which the FirstOrDefault searches depend on.
		/// </summary>
		private readonly IDictionary<Type, IList<ILookupInformation>> m_LookupInformationCache = new Dictionary<Type, IList<ILookupInformation>>();

		public LookupInfoFactory()
		{
			// Filling the cache here means both GetLookupInformation overloads see every built-in
			// entry from the first call.
			ResolveLookupInformation();
		}

		private void ResolveLookupInformation()
		{
			// Order matters within a type: if two entries for the same type both have an empty
			// identifier, the one added earlier is returned as the default, so reordering these
			// calls can change which lookup a caller gets.
			AddLookupInformationToCache(typeof(ICdsProcedureCodeLookup), new ProcedureCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsProcedureAdditionalCodeLookup), new AdditionalProcedureCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsAuthorisationHolderTypeLookup), new AuthorisationHolderLookupInformation());
			AddLookupInformationToCache(typeof(ICdsPreviousDocumentTypeLookup), new PreviousDocumentTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsPreviousDocumentCategoryLookup), new PreviousDocumentCategoryLookupInformation());
			AddLookupInformationToCache(typeof(ICdsGuaranteeTypeLookup), new GuaranteeTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsDeliveryTermLookup), new DeliveryTermLookupInformation());
			AddLookupInformationToCache(typeof(ICdsAiStatementCodeLookup), new AiStatementCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsPreferenceLookup), new PreferenceLookupInformation());
			AddLookupInformationToCache(typeof(ICdsTaxTypeLookup), new TaxTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsMethodOfPaymentLookup), new MethodOfPaymentLookupInformation());
			AddLookupInformationToCache(typeof(ICdsSupplyChainActorRoleLookup), new SupplyChainActorRoleLookupInformation());
			AddLookupInformationToCache(typeof(ICdsFiscalReferenceRoleLookup), new FiscalReferenceRoleLookupInformation());
			AddLookupInformationToCache(typeof(ICdsDocumentCodeLookup), new CdsDocumentCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsDocumentStatusLookup), new CdsDocumentStatusLookupInformation());
			AddLookupInformationToCache(typeof(ICdsMeasurementUnitLookup), new CdsMeasurementUnitLookupInformation());
			AddLookupInformationToCache(typeof(ICurrencyLookup), new ItemPriceCurrencyLookupInformation());
			AddLookupInformationToCache(typeof(ICountryLookup), new CountryLookupInformation());
			AddLookupInformationToCache(typeof(ICdsPackageTypeLookup), new PackageTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsAdditionDeductionLookup), new AdditionsDeductionsLookupInformation());
			// Five entries share IUnLocationLookup. Any of them with a non-empty identifier is
			// reachable only through the two-argument overload.
			AddLookupInformationToCache(typeof(IUnLocationLookup), new DeliveryTermUnLocodeLookupInformation());
			AddLookupInformationToCache(typeof(IUnLocationLookup), new UnLocationLookupInformation());
			AddLookupInformationToCache(typeof(IUnLocationLookup), new UnLocodeLookupInformation());
			AddLookupInformationToCache(typeof(IUnLocationLookup), new PlaceOfLoadingUnLocodeLookupInformation());
			AddLookupInformationToCache(typeof(IUnLocationLookup), new PlaceOfUnloadingUnLocodeLookupInformation());
			AddLookupInformationToCache(typeof(IAccountLookup), new AccountLookupInformation());
			AddLookupInformationToCache(typeof(ICdsValuationMethodLookup), new ValuationMethodLookupInformation());
			AddLookupInformationToCache(typeof(ICdsNatureOfTransactionLookup), new NatureOfTransactionLookupInformation());
			AddLookupInformationToCache(typeof(ICdsSupervisingAndPresentationOfficeLookup), new SupervisingOfficeLookupInformation());
			AddLookupInformationToCache(typeof(ICdsSupervisingAndPresentationOfficeLookup), new PresentationOfficeLookupInformation());
			AddLookupInformationToCache(typeof(IWarehousePremisesLookup), new WarehouseLookupInformation());
			// Both favourites entries have non-empty identifiers. So
			// GetLookupInformation(typeof(ICdsDeclarationItemFavouriteLookup)) returns null unless
			// a default entry is registered later, and callers must pass one of the two
			// identifiers to get a result.
			AddLookupInformationToCache(typeof(ICdsDeclarationItemFavouriteLookup), new CdsImportDeclarationItemFavouritesLookupInformation());
			AddLookupInformationToCache(typeof(ICdsDeclarationItemFavouriteLookup), new CdsExportDeclarationItemFavouritesLookupInformation());
			// ICustomsOfficeLookup gets a second entry further down, and this earlier one comes
			// first in its list.
			AddLookupInformationToCache(typeof(ICustomsOfficeLookup), new CustomsOfficeOfExitLookupInformation());
			AddLookupInformationToCache(typeof(ICtcPreviousDocumentMeasurementUnitLookup), new CtcPreviousDocumentMeasurementUnitLookupInformation());

			AddLookupInformationToCache(typeof(ICtcPreviousDocumentTypeLookup), new CtcPreviousDocumentTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcPreviousDocumentExportTypeLookup), new CtcPreviousDocumentExportTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcSupportingDocumentTypeLookup), new CtcSupportingDocumentsTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcAdditionalInformationCodeLookup), new CtcAdditionalInformationLookupInformation());
			AddLookupInformationToCache(typeof(ICtcAdditionalReferenceTypeLookup), new CtcAdditionalReferenceTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcTransportDocumentTypeLookup), new CtcTransportDocumentTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcTransportMeansTypeLookup), new CtcTransportMeansTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcSupplyChainActorRoleLookup), new CtcSupplyChainActorRoleLookupInformation());
			AddLookupInformationToCache(typeof(ICtcCountryCodeLookup), new CtcRoutingCountryCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcCountryCodeLookup), new CtcDispatchCountryCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcCountryCodeLookup), new CtcDestinationCountryCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcUnDangerousGoodsCodeLookup), new CtcUnDangerousGoodsCodeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcCustomsOfficeTransitLookup), new CtcCustomsOfficeTransitLookupInformation());
			AddLookupInformationToCache(typeof(ICtcGuaranteeTypeLookup), new CtcGuaranteeTypeLookupInformation());
			AddLookupInformationToCache(typeof(IHeliosCurrencyCodeLookup), new CtcGuaranteeCurrencyLookupInformation());
			AddLookupInformationToCache(typeof(ICtcCustomsOfficeTransitExitLookup), new CtcCustomsOfficeTransitExitLookupInformation());
			AddLookupInformationToCache(typeof(IKindOfPackagesLookup), new CtcPreviousDocumentPackageKindLookupInfo());
			AddLookupInformationToCache(typeof(IKindOfPackagesLookup), new CtcPackageKindLookupInformation());
			AddLookupInformationToCache(typeof(ICtcAuthorisationTypeDepartureLookup), new CtcAuthorisationTypeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcOfficeOfDepartureLookup), new CtcOfficeOfDepartureLookupInformation());
			AddLookupInformationToCache(typeof(ICustomsOfficeLookup), new CtcActiveBorderTransportCustomsOfficeLookupInformation());
			AddLookupInformationToCache(typeof(IOfficeOfDestinationLookup), new CtcDestinationCustomsOfficeLookupInformation());
			AddLookupInformationToCache(typeof(ICtcAuthorisationTypeDestinationLookup), new CtcAuthorisationTypeLookupDestinationInformation());
			AddLookupInformationToCache(typeof(ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup), new SafetyAndSecurityCustomsOfficeFirstArrivalLookupCodeInformation());
			AddLookupInformationToCache(typeof(ISafetyAndSecurityDocumentCertificateLookup), new SafetyAndSecurityDocumentCertificatesCodeInformation());
			AddLookupInformationToCache(typeof(ISafetyAndSecuritySpecialMentionsLookup), new SafetyAndSecuritySpecialMentionsCodeInformation());
		}

		/// <summary>
		/// There is no duplicate check, so registering the same instance or identifier twice adds a
		/// second list entry, and the later one is hidden behind the earlier match. A null
		/// lookupType makes the dictionary throw ArgumentNullException.
		/// </summary>
		private void AddLookupInformationToCache(Type lookupType, ILookupInformation lookupInformation)
		{
			IList<ILookupInformation> lookupInformationList;
			if (!m_LookupInformationCache.TryGetValue(lookupType, out lookupInformationList))
			{
				lookupInformationList = new List<ILookupInformation>();
				m_LookupInformationCache.Add(lookupType, lookupInformationList);
			}

			// New entries go to the end of the list, so they never displace an earlier entry that
			// a search already finds.
			lookupInformationList.Add(lookupInformation);
		}

		#region ILookupInfoFactory Members

		/// <summary>
		/// This returns null both for an unregistered type and for a registered type whose entries
		/// all have non-empty identifiers.
		/// </summary>
		public ILookupInformation GetLookupInformation(Type lookupType)
		{
			IList<ILookupInformation> lookupInformationList;
			if (!m_LookupInformationCache.TryGetValue(lookupType, out lookupInformationList))
			{
				return null;
			}

			// IsNullOrEmpty treats a null identifier the same as an empty one, so either kind
			// counts as the default.
			return lookupInformationList.FirstOrDefault(x => string.IsNullOrEmpty(x.LookupInformationIdentifier));
		}

		public ILookupInformation GetLookupInformation(Type lookupType, string lookupInformationDetail)
		{
			IList<ILookupInformation> lookupInformationList;
			if (!m_LookupInformationCache.TryGetValue(lookupType, out lookupInformationList))
			{
				return null;
			}

			// This uses ordinal, case-sensitive string equality. Passing an empty string finds the
			// first entry with an empty identifier but skips entries whose identifier is null.
			// Passing null finds only entries whose identifier is null.
			return lookupInformationList.FirstOrDefault(x => x.LookupInformationIdentifier == lookupInformationDetail);
		}

		/// <summary>
		/// Entries added here go after the constructor's entries. A new default for a type that
		/// already has one is therefore never returned by the one-argument overload.
		/// </summary>
		public void RegisterLookupInformation(Type lookupType, ILookupInformation lookupInformationDetail)
		{
			AddLookupInformationToCache(lookupType, lookupInformationDetail);
		}

		#endregion
	}
}
