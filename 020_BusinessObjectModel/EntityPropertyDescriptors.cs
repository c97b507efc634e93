using System;
using System.Linq.Expressions;

using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public static partial class EntityPropertyDescriptors
	{
		/// <summary>
		/// PropertyDescriptor class for Cpc
		/// </summary>
		public partial class CpcPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Gets the descriptor for the IsLowDutyWaiver property
			/// </summary>
			public AdaptedPropertyDescriptor IsLowDutyWaiver
			{
				get
				{
					return Get("IsLowDutyWaiver");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsPrelodgmentProhibitied property
			/// </summary>
			public AdaptedPropertyDescriptor IsPrelodgmentProhibitied
			{
				get
				{
					return Get("IsPrelodgmentProhibitied");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsConsigneeOptional property
			/// </summary>
			public AdaptedPropertyDescriptor IsConsigneeOptional
			{
				get
				{
					return Get("IsConsigneeOptional");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsItemGrossMassRequired property
			/// </summary>
			public AdaptedPropertyDescriptor IsItemGrossMassRequired
			{
				get
				{
					return Get("IsItemGrossMassRequired");
				}
			}
			/// <summary>
			/// Gets the descriptor for the GoodsCovered property
			/// </summary>
			public AdaptedPropertyDescriptor GoodsCovered
			{
				get
				{
					return Get("GoodsCovered");
				}
			}
			/// <summary>
			/// Gets the descriptor for the OtherInformation property
			/// </summary>
			public AdaptedPropertyDescriptor OtherInformation
			{
				get
				{
					return Get("OtherInformation");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsOutOfWarehouse property
			/// </summary>
			public AdaptedPropertyDescriptor IsOutOfWarehouse
			{
				get
				{
					return Get("IsOutOfWarehouse");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RequiresOutOfWarehouseDeclaration property
			/// </summary>
			public AdaptedPropertyDescriptor RequiresOutOfWarehouseDeclaration
			{
				get
				{
					return Get("RequiresOutOfWarehouseDeclaration");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RequiresOutOfWarehouseCountryCode property
			/// </summary>
			public AdaptedPropertyDescriptor RequiresOutOfWarehouseCountryCode
			{
				get
				{
					return Get("RequiresOutOfWarehouseCountryCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsPreferenceRequired property
			/// </summary>
			public AdaptedPropertyDescriptor IsPreferenceRequired
			{
				get
				{
					return Get("IsPreferenceRequired");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsSdiRequired property
			/// </summary>
			public AdaptedPropertyDescriptor IsSdiRequired
			{
				get
				{
					return Get("IsSdiRequired");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ModifiedOn property
			/// </summary>
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AllowedCpcs property
			/// </summary>
			public AdaptedPropertyDescriptor AllowedCpcs
			{
				get
				{
					return Get("AllowedCpcs");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AllowedEntryType property
			/// </summary>
			public AllowedEntryTypePropertyDescriptor AllowedEntryType
			{
				get
				{
					return Get<AllowedEntryTypePropertyDescriptor>("AllowedEntryType");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ExcludedMethodOfPayments property
			/// </summary>
			public AdaptedPropertyDescriptor ExcludedMethodOfPayments
			{
				get
				{
					return Get("ExcludedMethodOfPayments");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ImportExportIndicator property
			/// </summary>
			public ImportExportIndicatorPropertyDescriptor ImportExportIndicator
			{
				get
				{
					return Get<ImportExportIndicatorPropertyDescriptor>("ImportExportIndicator");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ItemPriceRequired property
			/// </summary>
			public ProhibitionIndicatorPropertyDescriptor ItemPriceRequired
			{
				get
				{
					return Get<ProhibitionIndicatorPropertyDescriptor>("ItemPriceRequired");
				}
			}
			/// <summary>
			/// Gets the descriptor for the StatisticalValueRequired property
			/// </summary>
			public ProhibitionIndicatorPropertyDescriptor StatisticalValueRequired
			{
				get
				{
					return Get<ProhibitionIndicatorPropertyDescriptor>("StatisticalValueRequired");
				}
			}

			internal static CpcPropertyDescriptor Instance = new CpcPropertyDescriptor(typeof(Cpc));
		}
		/// <summary>
		/// PropertyDescriptor class for CrmCpcDefault
		/// </summary>
		public class CrmCpcDefaultPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CrmCpcDefaultPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CrmCpcDefaultPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CrmCpcDefaultID property
			/// </summary>
			public AdaptedPropertyDescriptor CrmCpcDefaultID
			{
				get
				{
					return Get("CrmCpcDefaultID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AccountID property
			/// </summary>
			public AdaptedPropertyDescriptor AccountID
			{
				get
				{
					return Get("AccountID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CpcCode property
			/// </summary>
			public AdaptedPropertyDescriptor CpcCode
			{
				get
				{
					return Get("CpcCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the QuasalixSupervisingOfficeDefaultID property
			/// </summary>
			public AdaptedPropertyDescriptor QuasalixSupervisingOfficeDefaultID
			{
				get
				{
					return Get("QuasalixSupervisingOfficeDefaultID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the QuasalixSupervisingOfficeUserID property
			/// </summary>
			public AdaptedPropertyDescriptor QuasalixSupervisingOfficeUserID
			{
				get
				{
					return Get("QuasalixSupervisingOfficeUserID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Account property
			/// </summary>
			public AccountPropertyDescriptor Account
			{
				get
				{
					return Get<AccountPropertyDescriptor>("Account");
				}
			}

			internal static CrmCpcDefaultPropertyDescriptor Instance = new CrmCpcDefaultPropertyDescriptor(typeof(CrmCpcDefault));
		}
		/// <summary>
		/// PropertyDescriptor class for CrmDeclarationDefaultBranchReference
		/// </summary>
		public class CrmDeclarationDefaultBranchReferencePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CrmDeclarationDefaultBranchReferencePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CrmDeclarationDefaultBranchReferencePropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CrmDeclarationDefaultBranchReferenceID property
			/// </summary>
			public AdaptedPropertyDescriptor CrmDeclarationDefaultBranchReferenceID
			{
				get
				{
					return Get("CrmDeclarationDefaultBranchReferenceID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CrmDeclarationDefaultID property
			/// </summary>
			public AdaptedPropertyDescriptor CrmDeclarationDefaultID
			{
				get
				{
					return Get("CrmDeclarationDefaultID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AccountID property
			/// </summary>
			public AdaptedPropertyDescriptor AccountID
			{
				get
				{
					return Get("AccountID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AiStatementCode property
			/// </summary>
			public AdaptedPropertyDescriptor AiStatementCode
			{
				get
				{
					return Get("AiStatementCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Account property
			/// </summary>
			public AccountPropertyDescriptor Account
			{
				get
				{
					return Get<AccountPropertyDescriptor>("Account");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CrmDeclarationDefault property
			/// </summary>
			public CrmDeclarationDefaultPropertyDescriptor CrmDeclarationDefault
			{
				get
				{
					return Get<CrmDeclarationDefaultPropertyDescriptor>("CrmDeclarationDefault");
				}
			}

			internal static CrmDeclarationDefaultBranchReferencePropertyDescriptor Instance = new CrmDeclarationDefaultBranchReferencePropertyDescriptor(typeof(CrmDeclarationDefaultBranchReference));
		}
		/// <summary>
		/// PropertyDescriptor class for CrmDeclarationDefault
		/// </summary>
		public class CrmDeclarationDefaultPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CrmDeclarationDefaultPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CrmDeclarationDefaultPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CrmDeclarationDefaultID property
			/// </summary>
			public AdaptedPropertyDescriptor CrmDeclarationDefaultID
			{
				get
				{
					return Get("CrmDeclarationDefaultID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AccountID property
			/// </summary>
			public AdaptedPropertyDescriptor AccountID
			{
				get
				{
					return Get("AccountID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultCountryID property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultCountryID
			{
				get
				{
					return Get("DefaultCountryID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RepresentationID property
			/// </summary>
			public AdaptedPropertyDescriptor RepresentationID
			{
				get
				{
					return Get("RepresentationID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefermentPrefixID property
			/// </summary>
			public AdaptedPropertyDescriptor DefermentPrefixID
			{
				get
				{
					return Get("DefermentPrefixID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultRemovalCustomerID property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultRemovalCustomerID
			{
				get
				{
					return Get("DefaultRemovalCustomerID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultIsdBadgeID property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultIsdBadgeID
			{
				get
				{
					return Get("DefaultIsdBadgeID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefermentNumber property
			/// </summary>
			public AdaptedPropertyDescriptor DefermentNumber
			{
				get
				{
					return Get("DefermentNumber");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AlwaysUseDeferment property
			/// </summary>
			public AdaptedPropertyDescriptor AlwaysUseDeferment
			{
				get
				{
					return Get("AlwaysUseDeferment");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsPrimaryDeclarant property
			/// </summary>
			public AdaptedPropertyDescriptor IsPrimaryDeclarant
			{
				get
				{
					return Get("IsPrimaryDeclarant");
				}
			}
			/// <summary>
			/// Gets the descriptor for the UseEoriOnImportDeclarations property
			/// </summary>
			public AdaptedPropertyDescriptor UseEoriOnImportDeclarations
			{
				get
				{
					return Get("UseEoriOnImportDeclarations");
				}
			}
			/// <summary>
			/// Gets the descriptor for the UseEoriOnExportDeclarations property
			/// </summary>
			public AdaptedPropertyDescriptor UseEoriOnExportDeclarations
			{
				get
				{
					return Get("UseEoriOnExportDeclarations");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CfspAuthorised property
			/// </summary>
			public AdaptedPropertyDescriptor CfspAuthorised
			{
				get
				{
					return Get("CfspAuthorised");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RequiresSupplementaryDeclarations property
			/// </summary>
			public AdaptedPropertyDescriptor RequiresSupplementaryDeclarations
			{
				get
				{
					return Get("RequiresSupplementaryDeclarations");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RequiresFsd property
			/// </summary>
			public AdaptedPropertyDescriptor RequiresFsd
			{
				get
				{
					return Get("RequiresFsd");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultSfdCpcCode property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultSfdCpcCode
			{
				get
				{
					return Get("DefaultSfdCpcCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultIsdCpcCode property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultIsdCpcCode
			{
				get
				{
					return Get("DefaultIsdCpcCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultIswCpcCode property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultIswCpcCode
			{
				get
				{
					return Get("DefaultIswCpcCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultWarehouseIdentity property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultWarehouseIdentity
			{
				get
				{
					return Get("DefaultWarehouseIdentity");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultWarehouseSite property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultWarehouseSite
			{
				get
				{
					return Get("DefaultWarehouseSite");
				}
			}
			/// <summary>
			/// Gets the descriptor for the InsurancePercentage property
			/// </summary>
			public AdaptedPropertyDescriptor InsurancePercentage
			{
				get
				{
					return Get("InsurancePercentage");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AutoAddInsurancePercentage property
			/// </summary>
			public AdaptedPropertyDescriptor AutoAddInsurancePercentage
			{
				get
				{
					return Get("AutoAddInsurancePercentage");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultInventoryLinkedOceanSubDivisionID property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultInventoryLinkedOceanSubDivisionID
			{
				get
				{
					return Get("DefaultInventoryLinkedOceanSubDivisionID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultNonInventoryLinkedSubDivisionID property
			/// </summary>
			public AdaptedPropertyDescriptor DefaultNonInventoryLinkedSubDivisionID
			{
				get
				{
					return Get("DefaultNonInventoryLinkedSubDivisionID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsPrimaryCfspDeclarant property
			/// </summary>
			public AdaptedPropertyDescriptor IsPrimaryCfspDeclarant
			{
				get
				{
					return Get("IsPrimaryCfspDeclarant");
				}
			}
			/// <summary>
			/// Gets the descriptor for the UsePostponedVat property
			/// </summary>
			public AdaptedPropertyDescriptor UsePostponedVat
			{
				get
				{
					return Get("UsePostponedVat");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Account property
			/// </summary>
			public AccountPropertyDescriptor Account
			{
				get
				{
					return Get<AccountPropertyDescriptor>("Account");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Country property
			/// </summary>
			public CountryPropertyDescriptor Country
			{
				get
				{
					return Get<CountryPropertyDescriptor>("Country");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DanPrefix property
			/// </summary>
			public DanPrefixPropertyDescriptor DanPrefix
			{
				get
				{
					return Get<DanPrefixPropertyDescriptor>("DanPrefix");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Representation property
			/// </summary>
			public RepresentationPropertyDescriptor Representation
			{
				get
				{
					return Get<RepresentationPropertyDescriptor>("Representation");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultRemovalAccount property
			/// </summary>
			public AccountPropertyDescriptor DefaultRemovalAccount
			{
				get
				{
					return Get<AccountPropertyDescriptor>("DefaultRemovalAccount");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Badge property
			/// </summary>
			public BadgePropertyDescriptor Badge
			{
				get
				{
					return Get<BadgePropertyDescriptor>("Badge");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultInventoryLinkedOceanSubDivision property
			/// </summary>
			public SubDivisionPropertyDescriptor DefaultInventoryLinkedOceanSubDivision
			{
				get
				{
					return Get<SubDivisionPropertyDescriptor>("DefaultInventoryLinkedOceanSubDivision");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DefaultNonInventoryLinkedSubDivision property
			/// </summary>
			public SubDivisionPropertyDescriptor DefaultNonInventoryLinkedSubDivision
			{
				get
				{
					return Get<SubDivisionPropertyDescriptor>("DefaultNonInventoryLinkedSubDivision");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CrmDeclarationDefaultBranchReferences property
			/// </summary>
			public AdaptedPropertyDescriptor CrmDeclarationDefaultBranchReferences
			{
				get
				{
					return Get("CrmDeclarationDefaultBranchReferences");
				}
			}

			internal static CrmDeclarationDefaultPropertyDescriptor Instance = new CrmDeclarationDefaultPropertyDescriptor(typeof(CrmDeclarationDefault));
		}
		/// <summary>
		/// PropertyDescriptor class for Currency
		/// </summary>
		public class CurrencyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CurrencyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CurrencyPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CurrencyID property
			/// </summary>
			public AdaptedPropertyDescriptor CurrencyID
			{
				get
				{
					return Get("CurrencyID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Name_ property
			/// </summary>
			public AdaptedPropertyDescriptor Name_
			{
				get
				{
					return Get("Name");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Code property
			/// </summary>
			public AdaptedPropertyDescriptor Code
			{
				get
				{
					return Get("Code");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Symbol property
			/// </summary>
			public AdaptedPropertyDescriptor Symbol
			{
				get
				{
					return Get("Symbol");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CreatedOn property
			/// </summary>
			public AdaptedPropertyDescriptor CreatedOn
			{
				get
				{
					return Get("CreatedOn");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CreatedBy property
			/// </summary>
			public AdaptedPropertyDescriptor CreatedBy
			{
				get
				{
					return Get("CreatedBy");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ModifiedOn property
			/// </summary>
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ModifiedBy property
			/// </summary>
			public AdaptedPropertyDescriptor ModifiedBy
			{
				get
				{
					return Get("ModifiedBy");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsActive property
			/// </summary>
			public AdaptedPropertyDescriptor IsActive
			{
				get
				{
					return Get("IsActive");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Countries property
			/// </summary>
			public AdaptedPropertyDescriptor Countries
			{
				get
				{
					return Get("Countries");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ExchangeRates property
			/// </summary>
			public AdaptedPropertyDescriptor ExchangeRates
			{
				get
				{
					return Get("ExchangeRates");
				}
			}

			internal static CurrencyPropertyDescriptor Instance = new CurrencyPropertyDescriptor(typeof(Currency));
		}
		/// <summary>
		/// PropertyDescriptor class for CustomsWarehouseAuthorisation
		/// </summary>
		public class CustomsWarehouseAuthorisationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CustomsWarehouseAuthorisationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CustomsWarehouseAuthorisationPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CustomsWarehouseAuthorisationID property
			/// </summary>
			public AdaptedPropertyDescriptor CustomsWarehouseAuthorisationID
			{
				get
				{
					return Get("CustomsWarehouseAuthorisationID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the WarehouseAuthorisation property
			/// </summary>
			public AdaptedPropertyDescriptor WarehouseAuthorisation
			{
				get
				{
					return Get("WarehouseAuthorisation");
				}
			}
			/// <summary>
			/// Gets the descriptor for the WarehouseName property
			/// </summary>
			public AdaptedPropertyDescriptor WarehouseName
			{
				get
				{
					return Get("WarehouseName");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AllowCommonStorage property
			/// </summary>
			public AdaptedPropertyDescriptor AllowCommonStorage
			{
				get
				{
					return Get("AllowCommonStorage");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ActiveFromDate property
			/// </summary>
			public AdaptedPropertyDescriptor ActiveFromDate
			{
				get
				{
					return Get("ActiveFromDate");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ActiveToDate property
			/// </summary>
			public AdaptedPropertyDescriptor ActiveToDate
			{
				get
				{
					return Get("ActiveToDate");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CustomsWarehouseSites property
			/// </summary>
			public AdaptedPropertyDescriptor CustomsWarehouseSites
			{
				get
				{
					return Get("CustomsWarehouseSites");
				}
			}
			/// <summary>
			/// Gets the descriptor for the StockHeader property
			/// </summary>
			public StockHeaderPropertyDescriptor StockHeader
			{
				get
				{
					return Get<StockHeaderPropertyDescriptor>("StockHeader");
				}
			}

			internal static CustomsWarehouseAuthorisationPropertyDescriptor Instance = new CustomsWarehouseAuthorisationPropertyDescriptor(typeof(CustomsWarehouseAuthorisation));
		}
		/// <summary>
		/// PropertyDescriptor class for CustomsWarehouseSite
		/// </summary>
		public class CustomsWarehouseSitePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CustomsWarehouseSitePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CustomsWarehouseSitePropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CustomsWarehouseSiteID property
			/// </summary>
			public AdaptedPropertyDescriptor CustomsWarehouseSiteID
			{
				get
				{
					return Get("CustomsWarehouseSiteID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AuthorisationID property
			/// </summary>
			public AdaptedPropertyDescriptor AuthorisationID
			{
				get
				{
					return Get("AuthorisationID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ShortCode property
			/// </summary>
			public AdaptedPropertyDescriptor ShortCode
			{
				get
				{
					return Get("ShortCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Name_ property
			/// </summary>
			public AdaptedPropertyDescriptor Name_
			{
				get
				{
					return Get("Name");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Address1 property
			/// </summary>
			public AdaptedPropertyDescriptor Address1
			{
				get
				{
					return Get("Address1");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Address2 property
			/// </summary>
			public AdaptedPropertyDescriptor Address2
			{
				get
				{
					return Get("Address2");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Address3 property
			/// </summary>
			public AdaptedPropertyDescriptor Address3
			{
				get
				{
					return Get("Address3");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Address4 property
			/// </summary>
			public AdaptedPropertyDescriptor Address4
			{
				get
				{
					return Get("Address4");
				}
			}
			/// <summary>
			/// Gets the descriptor for the PostCode property
			/// </summary>
			public AdaptedPropertyDescriptor PostCode
			{
				get
				{
					return Get("PostCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AllowCommonStorage property
			/// </summary>
			public AdaptedPropertyDescriptor AllowCommonStorage
			{
				get
				{
					return Get("AllowCommonStorage");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ActiveFromDate property
			/// </summary>
			public AdaptedPropertyDescriptor ActiveFromDate
			{
				get
				{
					return Get("ActiveFromDate");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ActiveToDate property
			/// </summary>
			public AdaptedPropertyDescriptor ActiveToDate
			{
				get
				{
					return Get("ActiveToDate");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CustomsWarehouseAuthorisation property
			/// </summary>
			public CustomsWarehouseAuthorisationPropertyDescriptor CustomsWarehouseAuthorisation
			{
				get
				{
					return Get<CustomsWarehouseAuthorisationPropertyDescriptor>("CustomsWarehouseAuthorisation");
				}
			}
			/// <summary>
			/// Gets the descriptor for the StockHeader property
			/// </summary>
			public StockHeaderPropertyDescriptor StockHeader
			{
				get
				{
					return Get<StockHeaderPropertyDescriptor>("StockHeader");
				}
			}
			/// <summary>
			/// Gets the descriptor for the DeclaredWarehouseSite property
			/// </summary>
			public DeclaredWarehouseSitePropertyDescriptor DeclaredWarehouseSite
			{
				get
				{
					return Get<DeclaredWarehouseSitePropertyDescriptor>("DeclaredWarehouseSite");
				}
			}

			internal static CustomsWarehouseSitePropertyDescriptor Instance = new CustomsWarehouseSitePropertyDescriptor(typeof(CustomsWarehouseSite));
		}
		/// <summary>
		/// PropertyDescriptor class for Country
		/// </summary>
		public class CountryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			#pragma warning disable 1591
			public AdaptedPropertyDescriptor Self
			{
				get
				{
					return Get(EntityPropertyDescriptors.JobHeader.GetMemberName(x => x.Self));
				}
			}
			#pragma warning restore 1591

			public CountryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CountryPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CountryID property
			/// </summary>
			public AdaptedPropertyDescriptor CountryID
			{
				get
				{
					return Get("CountryID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CountryName property
			/// </summary>
			public AdaptedPropertyDescriptor CountryName
			{
				get
				{
					return Get("CountryName");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsoCode property
			/// </summary>
			public AdaptedPropertyDescriptor IsoCode
			{
				get
				{
					return Get("IsoCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ChiefCode property
			/// </summary>
			public AdaptedPropertyDescriptor ChiefCode
			{
				get
				{
					return Get("ChiefCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the EuCode property
			/// </summary>
			public AdaptedPropertyDescriptor EuCode
			{
				get
				{
					return Get("EuCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Notes property
			/// </summary>
			public AdaptedPropertyDescriptor Notes
			{
				get
				{
					return Get("Notes");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CurrencyID property
			/// </summary>
			public AdaptedPropertyDescriptor CurrencyID
			{
				get
				{
					return Get("CurrencyID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CreatedOn property
			/// </summary>
			public AdaptedPropertyDescriptor CreatedOn
			{
				get
				{
					return Get("CreatedOn");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CreatedByID property
			/// </summary>
			public AdaptedPropertyDescriptor CreatedByID
			{
				get
				{
					return Get("CreatedByID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ModifiedOn property
			/// </summary>
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ModifiedByID property
			/// </summary>
			public AdaptedPropertyDescriptor ModifiedByID
			{
				get
				{
					return Get("ModifiedByID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsActive property
			/// </summary>
			public AdaptedPropertyDescriptor IsActive
			{
				get
				{
					return Get("IsActive");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CountryGroupMemberships property
			/// </summary>
			public AdaptedPropertyDescriptor CountryGroupMemberships
			{
				get
				{
					return Get("CountryGroupMemberships");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Currency property
			/// </summary>
			public CurrencyPropertyDescriptor Currency
			{
				get
				{
					return Get<CurrencyPropertyDescriptor>("Currency");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CustomsAuthorities property
			/// </summary>
			public AdaptedPropertyDescriptor CustomsAuthorities
			{
				get
				{
					return Get("CustomsAuthorities");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CreatedBy property
			/// </summary>
			public UserPropertyDescriptor CreatedBy
			{
				get
				{
					return Get<UserPropertyDescriptor>("CreatedBy");
				}
			}
			/// <summary>
			/// Gets the descriptor for the ModifiedBy property
			/// </summary>
			public UserPropertyDescriptor ModifiedBy
			{
				get
				{
					return Get<UserPropertyDescriptor>("ModifiedBy");
				}
			}
			/// <summary>
			/// Gets the descriptor for the OceanCarriers property
			/// </summary>
			public AdaptedPropertyDescriptor OceanCarriers
			{
				get
				{
					return Get("OceanCarriers");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Shed property
			/// </summary>
			public ShedPropertyDescriptor Shed
			{
				get
				{
					return Get<ShedPropertyDescriptor>("Shed");
				}
			}

			internal static CountryPropertyDescriptor Instance = new CountryPropertyDescriptor(typeof(Country));
		}
		/// <summary>
		/// PropertyDescriptor class for CountryGroup
		/// </summary>
		public class CountryGroupPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CountryGroupPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CountryGroupPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CountryGroupID property
			/// </summary>
			public AdaptedPropertyDescriptor CountryGroupID
			{
				get
				{
					return Get("CountryGroupID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the QuasalixTariffCode property
			/// </summary>
			public AdaptedPropertyDescriptor QuasalixTariffCode
			{
				get
				{
					return Get("QuasalixTariffCode");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CountryGroupName property
			/// </summary>
			public AdaptedPropertyDescriptor CountryGroupName
			{
				get
				{
					return Get("CountryGroupName");
				}
			}
			/// <summary>
			/// Gets the descriptor for the IsActive property
			/// </summary>
			public AdaptedPropertyDescriptor IsActive
			{
				get
				{
					return Get("IsActive");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Description_ property
			/// </summary>
			public AdaptedPropertyDescriptor Description_
			{
				get
				{
					return Get("Description");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CountryGroupMemberships property
			/// </summary>
			public AdaptedPropertyDescriptor CountryGroupMemberships
			{
				get
				{
					return Get("CountryGroupMemberships");
				}
			}

			internal static CountryGroupPropertyDescriptor Instance = new CountryGroupPropertyDescriptor(typeof(CountryGroup));
		}
		/// <summary>
		/// PropertyDescriptor class for CountryGroupMembership
		/// </summary>
		public class CountryGroupMembershipPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CountryGroupMembershipPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CountryGroupMembershipPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CountryCountryGroupID property
			/// </summary>
			public AdaptedPropertyDescriptor CountryCountryGroupID
			{
				get
				{
					return Get("CountryCountryGroupID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CountryID property
			/// </summary>
			public AdaptedPropertyDescriptor CountryID
			{
				get
				{
					return Get("CountryID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CountryGroupID property
			/// </summary>
			public AdaptedPropertyDescriptor CountryGroupID
			{
				get
				{
					return Get("CountryGroupID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the RowVersion property
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Country property
			/// </summary>
			public CountryPropertyDescriptor Country
			{
				get
				{
					return Get<CountryPropertyDescriptor>("Country");
				}
			}
			/// <summary>
			/// Gets the descriptor for the CountryGroup property
			/// </summary>
			public CountryGroupPropertyDescriptor CountryGroup
			{
				get
				{
					return Get<CountryGroupPropertyDescriptor>("CountryGroup");
				}
			}

			internal static CountryGroupMembershipPropertyDescriptor Instance = new CountryGroupMembershipPropertyDescriptor(typeof(CountryGroupMembership));
		}
		/// <summary>
		/// PropertyDescriptor class for CrmAiStatement
		/// </summary>
		public partial class CrmAiStatementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public CrmAiStatementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
				: base(pParentDescriptor, pPropertyPath)
			{
			}

			protected CrmAiStatementPropertyDescriptor(Type pComponentType)
				: base(pComponentType)
			{
			}

			/// <summary>
			/// Gets the descriptor for the CrmAiStatementID property
			/// </summary>
			public AdaptedPropertyDescriptor CrmAiStatementID
			{
				get
				{
					return Get("CrmAiStatementID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AccountID property
			/// </summary>
			public AdaptedPropertyDescriptor AccountID
			{
				get
				{
					return Get("AccountID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AiStatementCodeID property
			/// </summary>
			public AdaptedPropertyDescriptor AiStatementCodeID
			{
				get
				{
					return Get("AiStatementCodeID");
				}
			}
			/// <summary>
			/// Gets the descriptor for the Description_ property
			/// </summary>
			public AdaptedPropertyDescriptor Description_
			{
				get
				{
					return Get("Description");
				}
			}
			/// <summary>
			/// Gets the descriptor for the AiStatementText property
			/// </summary>
			public AdaptedPropertyDescriptor AiStatementText
			{
				get
				{
					return Get("AiStatementText");
				}
			}
		}
	}
}
