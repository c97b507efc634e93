/*
 * Builds stock-to-declaration link records and saves each one through the customs warehousing data
 * provider's CreateStockDeclaration. There are four entry points, and each fills a fresh
 * StockDeclarationData from a different declaration shape: offline import, CDS offline import,
 * declaration header and CDS declaration. The declaration-header and CDS paths may also resolve a
 * consignor account, through the CRM client or the lookup service respectively. They save it first
 * with CreateStockParty so the returned party is attached before the link is written. The instance
 * holds only the injected collaborators, so separate calls share no mutable state beyond the
 * static logger.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.Logging;
    using Common;
    using Common.Domain.Factories;
    using DataProvider.Contracts;
    using DataProvider.Contracts.Model;
    using Sequoia.Common.Domain.Entities.Declaration;
    using Client.Service.Contracts.Lookup;
    using Common.Domain.Entities.Cds;
    using Common.Domain.Entities.Crm;
    using Common.Domain.Entities.Lookup;
    using ExtensionMethods;
    using Omu.ValueInjecter;
    using Guard = CYRETIX.Common.Guard;
    using Server.Client.CrmService;
    using Service.Contracts.CrmService.DataContracts;
    using Service.Contracts.CrmService.Mappers;
    using Model;

    /// <summary>
    /// Each link method makes exactly one CreateStockDeclaration call and ignores its result;
    /// nothing here caches lookups between calls.
    /// </summary>
    internal class StockHeaderToDeclarationLinker
    {
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Created once per type; reflection supplies the declaring type so log entries are tagged
        /// with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Dependencies are stored without checks, so a null collaborator only shows up when a
        /// method that uses it runs.
        /// </summary>
        public StockHeaderToDeclarationLinker(ICustomsWarehousingDataProvider customsWarehousingDataProvider, ICrmServiceClient crmServiceClient, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            this.m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            this.m_CrmServiceClient = crmServiceClient;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupService = lookupService;
        }

        /// <summary>
        /// Copies identity and entry fields from an offline import declaration; this path creates
        /// no consignor, AI statements or associated data.
        /// </summary>
        internal void LinkStockHeaderToOfflineDeclaration(IStockHeaderData stockHeader, Common.Domain.Entities.Declaration.IOfflineImportDeclaration offlineDeclaration)
        {
            Logger.Debug(x => x.Message("Creating stock --> declaration link record"));
            // The link object is built before the argument checks, but nothing is read from either
            // argument until both checks have run.
            IStockDeclarationData stockDeclaration = new StockDeclarationData();
            Guard.Check.ArgumentNotNull(stockHeader, "stockHeader");
            Guard.Check.ArgumentNotNull(offlineDeclaration, "offlineDeclaration");
            stockDeclaration.StockHeaderId = stockHeader.StockHeaderId;            
            stockDeclaration.DeclarationId = offlineDeclaration.Id;
            // The declaration's sub-type id, not a top-level type id, is what fills
            // DeclarationTypeId here.
            stockDeclaration.DeclarationTypeId = offlineDeclaration.DeclarationSubTypeId;
            stockDeclaration.DeclarationUcr = offlineDeclaration.DeclarationUcr;
            stockDeclaration.DeclarationUcrPart = offlineDeclaration.DeclarationUcrPartNumber;
            // The EPU number is copied whole here, unlike the declaration-header path, which keeps
            // only its first three characters.
            stockDeclaration.Epu = offlineDeclaration.EntryEpuNumber;
            stockDeclaration.EntryNumber = offlineDeclaration.EntryNumber;
            stockDeclaration.EntryDate = offlineDeclaration.EntryTime;

            Logger.Debug(
                x =>
                x.Message("Invoking dataprovider to link stock record [{0}] to declaration [{1}]",
                          stockDeclaration.StockHeaderId, offlineDeclaration.Id));
            this.m_CustomsWarehousingDataProvider.CreateStockDeclaration(stockDeclaration);

            Logger.Debug(
                x =>
                x.Message("Link record [{0}] to declaration [{1}] has been created", stockDeclaration.StockHeaderId,
                          offlineDeclaration.Id));
        }

        /// <summary>
        /// Unlike the other three entry points there are no argument checks, so a null stockHeader
        /// or cdsOfflineDeclaration surfaces as a NullReferenceException at the first property
        /// read.
        /// </summary>
        internal void LinkStockHeaderToCdsOfflineDeclaration(IStockHeaderData stockHeader, Common.Domain.Entities.Cds.ICdsOfflineImportDeclaration cdsOfflineDeclaration)
        {
            Logger.Debug(x => x.Message("Creating stock --> cds oli declaration link record"));
            // AssociatedStockDeclarationData is created up front because the CDS offline id and
            // movement reference are stored on it rather than on the link record itself.
            IStockDeclarationData stockDeclaration = new StockDeclarationData { AssociatedStockDeclarationData = new AssociatedStockDeclarationData() };
            stockDeclaration.StockHeaderId = stockHeader.StockHeaderId;
            stockDeclaration.AssociatedStockDeclarationData.CdsOfflineImportDeclarationId = cdsOfflineDeclaration.Id;
            stockDeclaration.AssociatedStockDeclarationData.MovementRefenceNumber = cdsOfflineDeclaration.MovementReferenceNumber;
            // Besides the stock header id, the UCR is the only value written to the main link
            // record on this path.
            stockDeclaration.DeclarationUcr = cdsOfflineDeclaration.UniqueConsignmentReference;

            Logger.Debug(x => x.Message("Invoking dataprovider to link stock record [{0}] to cds declaration [{1}]", stockDeclaration.StockHeaderId, cdsOfflineDeclaration.Id));
            m_CustomsWarehousingDataProvider.CreateStockDeclaration(stockDeclaration);
            Logger.Debug(x => x.Message("Link record [{0}] to cds declaration [{1}] has been created", stockDeclaration.StockHeaderId, cdsOfflineDeclaration.Id));
        }

        /// <summary>
        /// The richest mapping path: convention-based copying, explicit renames, optional
        /// acceptance data, a consignor party and AI statements, then one save.
        /// </summary>
        internal void LinkStockHeaderToDeclaration(Guid stockHeaderId, IDeclarationHeader declarationHeader)
        {
            Logger.Debug(x => x.Message("Creating stock --> declaration link record"));
            IStockDeclarationData stockDeclaration = new StockDeclarationData();
            Guard.Check.ArgumentNotNull(declarationHeader, "declarationHeader");
            // Both the declaration id and the stock header id must be non-empty Guids before any
            // mapping starts.
            Guard.Check.ArgumentNotEmptyGuid(declarationHeader.Id, "declarationId");
            Guard.Check.GuidNotEmpty(stockHeaderId, "stockHeaderId");
            // InjectFrom copies every property whose name and type match; the explicit assignments
            // that follow cover renamed fields and override anything the injection set, so they
            // must stay after this call.
            stockDeclaration.InjectFrom(declarationHeader);
            stockDeclaration.StockHeaderId = stockHeaderId;
            stockDeclaration.DeclarationId = declarationHeader.Id;
            stockDeclaration.RepresentationId = declarationHeader.DeclarantRepresentationId;
            stockDeclaration.DeclarationTypeId = declarationHeader.DeclarationTypeId;
            stockDeclaration.DeclarationUcrPart = declarationHeader.DeclarationUcrPartNumber;
            stockDeclaration.InvoiceCurrencyId = declarationHeader.InvoiceAmountCurrencyId;
            stockDeclaration.InvoiceTotal = declarationHeader.InvoiceAmount;
            stockDeclaration.BorderTransportModeId = declarationHeader.TransportModeAtBorderId;
            stockDeclaration.AirportOfLoadingId = declarationHeader.ForeignAirportId;
            stockDeclaration.FreightChargesCurrencyId = declarationHeader.FreightChargeCurrencyId;
            stockDeclaration.FreightChargesAmount = declarationHeader.FreightChargeAmount;
            stockDeclaration.AllowableDiscountCurrencyId = declarationHeader.DiscountCurrencyId;
            stockDeclaration.AllowableDiscountAmount = declarationHeader.DiscountAmount;
            // The discount percent is converted to double only when present, e.g. 12.5 becomes
            // 12.5d; when absent the percentage keeps whatever InjectFrom or the default left.
            if (declarationHeader.DiscountPercent != null)
            {
                stockDeclaration.AllowableDiscountPercentage =
                    Convert.ToDouble(declarationHeader.DiscountPercent.Value);
            }
            stockDeclaration.OtherChargesCurrencyId = declarationHeader.OtherChargesDeductionsCurrencyId;
            stockDeclaration.OtherChargesAmount = declarationHeader.OtherChargesDeductionsAmount;
            stockDeclaration.VatAdjustmentCurrencyId = declarationHeader.VatValueAdjustmentCurrencyId;
            stockDeclaration.VatAdjustmentAmount = declarationHeader.VatValueAdjustmentAmount;
            // Entry EPU, number and time are taken only when an acceptance response exists;
            // otherwise they stay as injected or default.
            if (declarationHeader.AcceptanceResponse != null)
            {
                if (!String.IsNullOrEmpty(declarationHeader.AcceptanceResponse.EntryEpuNumber))
                {
                    // Only the first three characters are kept, e.g. "1201234" gives "120"; a
                    // non-empty value shorter than three characters makes Substring throw.
                    stockDeclaration.Epu = declarationHeader.AcceptanceResponse.EntryEpuNumber.Substring(0, 3);
                }
                stockDeclaration.EntryNumber = declarationHeader.AcceptanceResponse.EntryNumber;
                stockDeclaration.EntryDate = declarationHeader.AcceptanceResponse.EntryTime;
            }

            // The consignor must be resolved here, before the save, because it creates the party
            // record and stores the result on the link.
            this.MapDeclarationConsignor(declarationHeader, stockDeclaration);

            // AI statements are attached last so the whole child list goes out with the single
            // CreateStockDeclaration call.
            MapAiStatements(declarationHeader, stockDeclaration);

            Logger.Debug(
                x =>
                x.Message("Invoking dataprovider to link stock record [{0}] to declaration [{1}]",
                          stockDeclaration.StockHeaderId, declarationHeader.Id));
            this.m_CustomsWarehousingDataProvider.CreateStockDeclaration(stockDeclaration);
            Logger.Debug(
                x =>
                x.Message("Link record [{0}] to declaration [{1}] has been created", stockDeclaration.StockHeaderId,
                          declarationHeader.Id));
        }

        /// <summary>
        /// Runs only when the consignor carries an AccountId: the account is fetched from CRM,
        /// mapped to a domain account, turned into a StockPartyData by MapFromAccount, saved with
        /// CreateStockParty, and the returned party becomes the link's Consignor.
        /// </summary>
        private void MapDeclarationConsignor(IDeclarationHeader declarationHeader, IStockDeclarationData stockDeclaration)
        {
            if (declarationHeader.Consignor != null && declarationHeader.Consignor.AccountId.HasValue)
            {
                // The response's Account is read directly; a null Account is handled below, but
                // the response object itself is not checked.
                var accountDto = m_CrmServiceClient.GetAccount(new GetAccountRequest { Id = declarationHeader.Consignor.AccountId.Value }).Account;
                IAccount consignorAccount = accountDto == null
                    ? null
                    : AccountDtoMapper.ToDomain(accountDto, m_DomainEntitiesProvider);
                // A missing account does not stop the link: the error is logged, and the record is
                // saved with no consignor.
                if (consignorAccount != null)
                {
                    StockPartyData stockParty = new StockPartyData();
                    stockParty.MapFromAccount(consignorAccount, m_LookupService);
                    stockDeclaration.Consignor = m_CustomsWarehousingDataProvider.CreateStockParty(stockParty);
                }
                else
                {
                    Logger.Error(x => x.Message(string.Format("No account found with AccountID: [{0}]. This account might have been deactivated.", declarationHeader.Consignor.AccountId.Value)));
                }
            }
        }

        /// <summary>
        /// A null AiStatements list leaves the link's list untouched; otherwise a new list replaces
        /// it, even when every entry is skipped and the list ends up empty.
        /// </summary>
        private void MapAiStatements(IDeclarationHeader declarationHeader, IStockDeclarationData stockDeclaration)
        {
            if (declarationHeader.AiStatements == null) return;
            IList<IStockDeclarationHeaderAiStatementData> aiStatements = new List<IStockDeclarationHeaderAiStatementData>();
            foreach (IDeclarationAiStatement aiStatement in declarationHeader.AiStatements)
            {
                // Statements without a code are dropped; the rest keep their input order and carry
                // only Code and Text.
                if (string.IsNullOrEmpty(aiStatement.Code)) continue;
                IStockDeclarationHeaderAiStatementData s = new StockDeclarationHeaderAiStatementData();
                s.Code = aiStatement.Code;
                s.Text = aiStatement.Text;
                aiStatements.Add(s);
            }
            stockDeclaration.AiStatements = aiStatements;
        }

        /// <summary>
        /// CDS path: consignor first, then UCR and part number from previous documents, value
        /// build-up amounts, acceptance date, and finally the CDS-specific associated data.
        /// </summary>
        internal void LinkStockHeaderToCdsDeclaration(Guid stockHeaderId, ICdsDeclaration cdsDeclaration)
        {
            Logger.Debug(x => x.Message("Creating stock --> declaration link record"));
            IStockDeclarationData stockDeclaration = new StockDeclarationData();
            Guard.Check.ArgumentNotNull(cdsDeclaration, "cdsDeclaration");
            Guard.Check.ArgumentNotEmptyGuid(cdsDeclaration.Id, "cdsDeclarationId");
            Guard.Check.GuidNotEmpty(stockHeaderId, "stockHeaderId");
            stockDeclaration.StockHeaderId = stockHeaderId;
            // May already write a stock party through CreateStockParty before the link record
            // itself is saved.
            MapConsignor(stockDeclaration, cdsDeclaration);
            // Without previous documents the UCR and UCR part stay null.
            if (cdsDeclaration.PreviousDocuments != null)
            {
                stockDeclaration.DeclarationUcr = GetDeclarationUcrFromPreviousDocuments(cdsDeclaration.PreviousDocuments);
                stockDeclaration.DeclarationUcrPart = GetDeclarationUcrPartNumberFromPreviousDocuments(cdsDeclaration.PreviousDocuments);
            }
            stockDeclaration.TraderReference = cdsDeclaration.TraderReference;
            stockDeclaration.InvoiceTotal = cdsDeclaration.InvoiceTotal;
            // Only the amounts are copied to the main record; the matching currencies and codes go
            // into the associated data.
            if (cdsDeclaration.ValueBuildUp != null)
            {
                stockDeclaration.AirTransportCosts = cdsDeclaration.ValueBuildUp.AirTransportCosts;
                stockDeclaration.FreightChargesAmount = cdsDeclaration.ValueBuildUp.FreightCharges;
                stockDeclaration.AllowableDiscountAmount = cdsDeclaration.ValueBuildUp.AllowableDiscountAmount;
                // A present percentage becomes a double, e.g. 5 gives 5.0; absent stays null
                // rather than zero.
                stockDeclaration.AllowableDiscountPercentage = cdsDeclaration.ValueBuildUp.AllowableDiscountPercentage.HasValue ?  Convert.ToDouble(cdsDeclaration.ValueBuildUp.AllowableDiscountPercentage.Value) : (double?) null;
                stockDeclaration.InsuranceAmount = cdsDeclaration.ValueBuildUp.Insurance;
                stockDeclaration.OtherChargesAmount = cdsDeclaration.ValueBuildUp.OtherCharges;
                stockDeclaration.VatAdjustmentAmount = cdsDeclaration.ValueBuildUp.VatAdjustment;
            }
            // The CDS acceptance date is the entry date on this path; no entry number or EPU is
            // set.
            stockDeclaration.EntryDate = cdsDeclaration.CdsAcceptanceDate;

            // Replaces AssociatedStockDeclarationData entirely, so anything set there earlier
            // would be lost.
            MapAssociatedStockDeclarationData(cdsDeclaration, stockDeclaration);
            
            Logger.Debug(x => x.Message("Invoking dataprovider to link stock record [{0}] to Cds declaration [{1}]", stockDeclaration.StockHeaderId, cdsDeclaration.Id));
            m_CustomsWarehousingDataProvider.CreateStockDeclaration(stockDeclaration);
            Logger.Debug(x => x.Message("Link record [{0}] to Cds declaration [{1}] has been created", stockDeclaration.StockHeaderId, cdsDeclaration.Id));
        }

        /// <summary>
        /// Always creates the associated data; only the value build-up section below is optional.
        /// </summary>
        private static void MapAssociatedStockDeclarationData(ICdsDeclaration cdsDeclaration, IStockDeclarationData stockDeclaration)
        {
            stockDeclaration.AssociatedStockDeclarationData = new AssociatedStockDeclarationData
                                                                  {
                                                                      CdsDeclarationId = cdsDeclaration.Id,
                                                                      InternalDeclarationTypeId = cdsDeclaration.InternalDeclarationType.Id,
                                                                      MovementRefenceNumber = cdsDeclaration.MovementReferenceNumber,
                                                                      Representation = (cdsDeclaration.Representation).ToString(),
                                                                      DispatchCountry = cdsDeclaration.DispatchCountry,
                                                                      InvoiceCurrency = cdsDeclaration.InvoiceCurrency,
                                                                      DeliveryTerms = cdsDeclaration.DeliveryTerms,
                                                                      DeliveryTermsLocode = cdsDeclaration.DeliveryTermsUnLocation,
                                                                      DeliveryTermsLocation = cdsDeclaration.DeliveryTermsLocation,
                                                                      BorderTransportCountry = cdsDeclaration.TransportCountryAtBorder,
                                                                      BorderTransportMode = cdsDeclaration.BorderTransportMode == null ? string.Empty : cdsDeclaration.BorderTransportMode.ToString(),
                                                                      NatureOfTransaction = cdsDeclaration.NatureOfTransaction
                                                                  };
            // Without a value build-up, only the header-level fields above are set and
            // AdditionsDeductions stays unset.
            if (cdsDeclaration.ValueBuildUp == null) return;
            stockDeclaration.AssociatedStockDeclarationData.ApportionmentMode = cdsDeclaration.ValueBuildUp.ApportionmentMode;
            stockDeclaration.AssociatedStockDeclarationData.AirportOfLoading = cdsDeclaration.ValueBuildUp.AirportOfLoading;
            stockDeclaration.AssociatedStockDeclarationData.AirTransportCostsCode = cdsDeclaration.ValueBuildUp.AirTransportCostsCode;
            stockDeclaration.AssociatedStockDeclarationData.FreightChargesCurrency = cdsDeclaration.ValueBuildUp.FreightChargesCurrency;
            stockDeclaration.AssociatedStockDeclarationData.AllowableDiscountCurrency =cdsDeclaration.ValueBuildUp.AllowableDiscountCurrency;
            stockDeclaration.AssociatedStockDeclarationData.AllowableDiscountAmountCode = cdsDeclaration.ValueBuildUp.AllowableDiscountAmountCode;
            stockDeclaration.AssociatedStockDeclarationData.InsuranceCurrency = cdsDeclaration.ValueBuildUp.InsuranceCurrency;
            stockDeclaration.AssociatedStockDeclarationData.OtherChargesCurrency = cdsDeclaration.ValueBuildUp.OtherChargesCurrency;
            stockDeclaration.AssociatedStockDeclarationData.OtherChargesCode = cdsDeclaration.ValueBuildUp.OtherChargesCode;
            stockDeclaration.AssociatedStockDeclarationData.HandlingChargesCurrency = cdsDeclaration.ValueBuildUp.HandlingChargesCurrency;
            stockDeclaration.AssociatedStockDeclarationData.HandlingChargesAmount = cdsDeclaration.ValueBuildUp.HandlingCharges;
            stockDeclaration.AssociatedStockDeclarationData.HandlingChargesCode = cdsDeclaration.ValueBuildUp.HandlingChargesCode;
            stockDeclaration.AssociatedStockDeclarationData.VatAdjustmentCurrency = cdsDeclaration.ValueBuildUp.VatAdjustmentCurrency;
            stockDeclaration.AssociatedStockDeclarationData.VatAdjustmentCode = cdsDeclaration.ValueBuildUp.VatAdjustmentCode;
            // OtherAdditionsAndDeductions is iterated without a null check, so it must be present
            // whenever a value build-up exists.
            stockDeclaration.AssociatedStockDeclarationData.AdditionsDeductions = new List<IStockDeclarationAdditionsDeductionsData>();
            foreach (ICdsAdditionsDeductions associatedStockDeclarationData in cdsDeclaration.ValueBuildUp.OtherAdditionsAndDeductions)
            {
                // Each addition or deduction is copied field by field, keeping its Order value, so
                // the original sequence number travels with it.
                IStockDeclarationAdditionsDeductionsData ad = new StockDeclarationAdditionsDeductionsData { Currency = associatedStockDeclarationData.Currency, Code = associatedStockDeclarationData.Code, Amount = associatedStockDeclarationData.Amount, Order = associatedStockDeclarationData.Order };
                stockDeclaration.AssociatedStockDeclarationData.AdditionsDeductions.Add(ad);
            }
        }

        /// <summary>
        /// Returns the first "DCS" previous document whose reference is non-empty and at most three
        /// characters, e.g. references "1234" then "12" give "12"; null when none matches.
        /// </summary>
        private static string GetDeclarationUcrPartNumberFromPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            return previousDocuments.FirstOrDefault(x => x.Type == "DCS" && !String.IsNullOrEmpty(x.Reference) && x.Reference.Length <= 3)?.Reference;
        }

        /// <summary>
        /// Returns the first "DCR" reference of 1 to 35 characters; longer references are skipped,
        /// not truncated, and null is returned when none match.
        /// </summary>
        private static string GetDeclarationUcrFromPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            return previousDocuments.FirstOrDefault(x => x.Type == "DCR" && !String.IsNullOrEmpty(x.Reference) && x.Reference.Length <= 35)?.Reference;
        }

        /// <summary>
        /// Returns silently when there is no exporter, no associated account id, or an empty Guid;
        /// no error is logged here, unlike the CRM-based consignor path.
        /// </summary>
        private void MapConsignor(IStockDeclarationData stockDeclaration, ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.Exporter == null || !cdsDeclaration.Exporter.AssociatedAccountId.HasValue || cdsDeclaration.Exporter?.AssociatedAccountId == Guid.Empty)
                return;
            // The filter requires IsActive=true, so an inactive account yields null and the link
            // is saved without a consignor.
            var consignorAccount = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Exporter.AssociatedAccountId}' and IsActive=true");
            if (consignorAccount == null)
                return;
            // Name, Street, City and State are cut to 35 characters and PostCode to 9, e.g. a
            // 40-character street keeps its first 35; Eori and ShortCode are copied whole.
            StockPartyData stockParty = new StockPartyData
                                        {
                                            AccountId = consignorAccount.Id,
                                            City = !String.IsNullOrEmpty(consignorAccount.City) && consignorAccount.City.Length > 35 ? consignorAccount.City.Substring(0, 35) : consignorAccount.City,
                                            PostCode = !String.IsNullOrEmpty(consignorAccount.PostCode) && consignorAccount.PostCode.Length > 9 ? consignorAccount.PostCode.Substring(0, 9) : consignorAccount.PostCode,
                                            Eori = consignorAccount.Eori,
                                            Name = !String.IsNullOrEmpty(consignorAccount.Name) && consignorAccount.Name.Length > 35 ? consignorAccount.Name.Substring(0, 35) : consignorAccount.Name,
                                            Street = !String.IsNullOrEmpty(consignorAccount.Street) && consignorAccount.Street.Length > 35 ? consignorAccount.Street.Substring(0, 35) : consignorAccount.Street,
                                            ShortCode = consignorAccount.ShortCode,
                                            State = !String.IsNullOrEmpty(consignorAccount.State) && consignorAccount.State.Length > 35 ? consignorAccount.State.Substring(0, 35) : consignorAccount.State,                                            
                                        };
            // Country is matched by ISO code; when no match is found, CountryId stays Guid.Empty,
            // which IsEmpty treats as no country.
            var country = m_LookupService.GetSingleLookup<ICountryLookup>($"IsoCode = '{consignorAccount.CountryCode}'");
            if (country != null)
            {
                stockParty.CountryId = country.Id;
            }
            // The party returned by CreateStockParty, not the local object, becomes the Consignor.
            stockDeclaration.Consignor = m_CustomsWarehousingDataProvider.CreateStockParty(stockParty);
        }

        /// <summary>
        /// Plain carrier for a consignor party passed to CreateStockParty; StockPartyId is never
        /// set in this file.
        /// </summary>
        private class StockPartyData : IStockPartyData
        {
            public System.Guid StockPartyId
            {
                get;
                set;
            }

            public Guid? AccountId
            {
                get;
                set;
            }

            /// <summary>
            /// Non-nullable, so Guid.Empty stands for "no country" in IsEmpty.
            /// </summary>
            public Guid CountryId
            {
                get;
                set;
            }

            public string Eori
            {
                get;
                set;
            }

            public string Name
            {
                get;
                set;
            }

            public string ShortCode
            {
                get;
                set;
            }

            public string Street
            {
                get;
                set;
            }

            public string City
            {
                get;
                set;
            }

            public string State
            {
                get;
                set;
            }

            public string PostCode
            {
                get;
                set;
            }

            /// <summary>
            /// Orders parties by ShortCode ignoring case under invariant culture, so "abc" and
            /// "ABC" compare as 0; a null other throws.
            /// </summary>
            public int CompareTo(IStockPartyData other)
            {
                return String.Compare(ShortCode, other.ShortCode, true, System.Globalization.CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// True only when every text field is null or empty and CountryId is Guid.Empty;
            /// AccountId and StockPartyId are not considered.
            /// </summary>
            public bool IsEmpty()
            {
                return String.IsNullOrEmpty(Eori)
                       && String.IsNullOrEmpty(Name)
                       && String.IsNullOrEmpty(ShortCode)
                       && String.IsNullOrEmpty(Street)
                       && String.IsNullOrEmpty(City)
                       && String.IsNullOrEmpty(State)
                       && String.IsNullOrEmpty(PostCode)
                       && CountryId == Guid.Empty;
            }
        }

        /// <summary>
        /// Carrier for one AI statement on the link; only Code and Text are set in this file, and
        /// both ids stay Guid.Empty here.
        /// </summary>
        private class StockDeclarationHeaderAiStatementData : IStockDeclarationHeaderAiStatementData
        {
            public System.Guid StockDeclarationHeaderAiStatementId
            {
                get;
                set;
            }

            public System.Guid StockDeclarationId
            {
                get;
                set;
            }

            public string Code
            {
                get;
                set;
            }

            public string Text
            {
                get;
                set;
            }
        }
    }
}
