/*
 * Converts customs declaration domain objects into the generated XML model types that derived
 * providers serialise. Each protected Map method takes one domain collection or object and returns
 * a model object or list. Lists are sorted by each element's Order value, and the method returns
 * null instead of an empty list when the input is null or empty. Nullable decimals become doubles,
 * and some model types get a matching Specified flag. MapParty is the only method that reads
 * outside data: it uses the injected lookup service to fill a party's short code from a linked
 * account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders {
    /// <summary>
    /// Base for XML providers. Derived classes call the protected Map helpers while they build a
    /// declaration. The only instance state is the lookup service, so every other helper depends
    /// only on its arguments.
    /// </summary>
    public abstract class CdsDeclarationXmlProviderBase {
        /// <summary>
        /// The lookup service is stored for MapParty and is not used anywhere else in this class. A
        /// null service only fails once a party with an associated account id is mapped.
        /// </summary>
        protected CdsDeclarationXmlProviderBase(ISequoiaEntityLookupService lookupService) {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Returns null for a missing party or a party whose six address and identity strings are
        /// all null or empty. Otherwise it copies those fields and, when the party is linked to an
        /// account, adds that account's short code.
        /// </summary>
        protected partyType MapParty(ICdsDeclarationParty partyDomain) {
            if (partyDomain == null) {
                return null;
            }
            // A party that carries only an associated account id, with every text field empty, is
            // treated as absent and maps to null here, before the account is ever looked up.
            var partyExists = DoesPartyContainValues(partyDomain);
            if (partyExists == false) {
                return null;
            }
            var partyModel = new partyType {
                eori = partyDomain.IdentificationNumber,
                city = partyDomain.City,
                countrycode = partyDomain.Country,
                name = partyDomain.Name,
                postcode = partyDomain.PostCode,
                street = partyDomain.Street
            };
            // Both null and Guid.Empty mean "not linked", so neither case triggers a lookup and
            // the short code stays unset.
            if (partyDomain.AssociatedAccountId == null || partyDomain.AssociatedAccountId == Guid.Empty) {
                return partyModel;
            }
            // The filter string takes the account id as its single placeholder argument. The first
            // matching account's record supplies the short code.
            var entity = m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'", partyDomain.AssociatedAccountId);
            // A missing account does not stop the mapping. The party is still returned with every
            // other field filled, and only a warning is logged.
            if (entity == null) {
                Logger.Warn(string.Format("No CRM account exists in Sequoia with ShortCode: [{0}], unable to set Short Code", partyModel.shortcode));
            } else {
                partyModel.shortcode = entity.ShortCode;
            }
            return partyModel;
        }

        /// <summary>
        /// Returns false only when all six text fields are null or empty. One non-empty field, such
        /// as a country code alone, is enough to count the party as present.
        /// </summary>
        private bool DoesPartyContainValues(ICdsDeclarationParty partyDomain) {
            if (String.IsNullOrEmpty(partyDomain.IdentificationNumber) &&
                String.IsNullOrEmpty(partyDomain.City) &&
                String.IsNullOrEmpty(partyDomain.Country) &&
                String.IsNullOrEmpty(partyDomain.Name) &&
                String.IsNullOrEmpty(partyDomain.Street) &&
                String.IsNullOrEmpty(partyDomain.PostCode)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the header-level list in a fixed order. Entries derived from the value build-up
        /// come first, but only for the declaration types that accept them. The free-form other
        /// additions and deductions follow, sorted by Order. For example, insurance plus two other
        /// entries with Order 2 and 1 gives [insurance, Order 1, Order 2].
        /// </summary>
        protected List<additionOrDeduction> MapAdditionsAndDeductions(ICdsDeclaration cdsDeclaration) {
            if (cdsDeclaration.ValueBuildUp == null) {
                return null;
            }
            // The derived entries and the free-form ones share this list, so its insertion order
            // is the order written to the output.
            var additionOrDeductions = new List<additionOrDeduction>();
            if (DoesDeclarationTypeContainValuebuildUp(cdsDeclaration)) {
                MapValueBuildUpToOtherAdditionsAndDeductions(additionOrDeductions, cdsDeclaration.ValueBuildUp);
            }
            // When neither source produced anything, null is returned rather than an empty list,
            // matching the other Map helpers.
            if (cdsDeclaration.ValueBuildUp.OtherAdditionsAndDeductions.Any() == false && additionOrDeductions.Any() == false) return null;
            additionOrDeductions.AddRange(cdsDeclaration.ValueBuildUp.OtherAdditionsAndDeductions.OrderBy(x => x.Order).Select(additionsDeductionsDomain => new additionOrDeduction {
                amount = SetAmount(additionsDeductionsDomain.Amount),
                currency = additionsDeductionsDomain.Currency,
                code = additionsDeductionsDomain.Code
            }));
            return additionOrDeductions;
        }

        /// <summary>
        /// True only when the declaration's internal type id equals one of these three fixed ids.
        /// For every other type, value build-up fields are ignored and only the free-form entries
        /// are mapped.
        /// </summary>
        private static bool DoesDeclarationTypeContainValuebuildUp(ICdsDeclaration cdsDeclaration) => cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0")
            || cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")
            || cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D");

        /// <summary>
        /// Each helper appends at most one entry, so this call order fixes the relative position of
        /// the derived entries. Reordering these calls changes the output sequence.
        /// </summary>
        private void MapValueBuildUpToOtherAdditionsAndDeductions(List<additionOrDeduction> additionOrDeductions, ICdsValueBuildUp cdsDeclarationValueBuildUp) {
            MapAirTransportCosts(additionOrDeductions, cdsDeclarationValueBuildUp);
            MapHandlingCharges(additionOrDeductions, cdsDeclarationValueBuildUp);
            MapAllowableDiscount(additionOrDeductions, cdsDeclarationValueBuildUp);
            MapAllowableDiscountPercentage(additionOrDeductions, cdsDeclarationValueBuildUp);
            MapInsurance(additionOrDeductions, cdsDeclarationValueBuildUp);
            MapOtherCharges(additionOrDeductions, cdsDeclarationValueBuildUp);
            MapAdjustmentForVat(additionOrDeductions, cdsDeclarationValueBuildUp);
        }

        /// <summary>
        /// Adds one entry only when a VAT adjustment amount exists. The currency and code are
        /// copied as they are, even if they are empty.
        /// </summary>
        private void MapAdjustmentForVat(List<additionOrDeduction> additionOrDeductions, ICdsValueBuildUp valueBuildUp) {
            if(valueBuildUp.VatAdjustment == null) {
                return;
            }
            var domain = new additionOrDeduction();
            domain.amount = Convert.ToDouble(valueBuildUp.VatAdjustment.Value);
            domain.currency = valueBuildUp.VatAdjustmentCurrency;
            domain.code = valueBuildUp.VatAdjustmentCode;
            additionOrDeductions.Add(domain);
        }

        /// <summary>
        /// Adds one entry for other charges only when an amount is present. The amount is converted
        /// from decimal to double.
        /// </summary>
        private void MapOtherCharges(List<additionOrDeduction> additionOrDeductions, ICdsValueBuildUp valueBuildUp) {
            if (valueBuildUp.OtherCharges == null) {
                return;
            }
            var domain = new additionOrDeduction();
            domain.amount = Convert.ToDouble(valueBuildUp.OtherCharges.Value);
            domain.currency = valueBuildUp.OtherChargesCurrency;
            domain.code = valueBuildUp.OtherChargesCode;
            additionOrDeductions.Add(domain);
        }

        /// <summary>
        /// Item-level counterpart of MapAdditionsAndDeductions, with no derived entries. It returns
        /// null for null or empty input, and otherwise returns the entries sorted by Order, with
        /// missing amounts written as 0.
        /// </summary>
        protected List<additionOrDeduction> MapItemAdditionsAndDeductions(IList<ICdsAdditionsDeductions> additionDeductions) {
            if (additionDeductions == null || additionDeductions.Any() == false) {
                return null;
            }
            return additionDeductions.OrderBy(x => x.Order).Select(additionDeductionDomain =>
                new additionOrDeduction {
                    code = additionDeductionDomain.Code,
                    currency = additionDeductionDomain.Currency,
                    amount = SetAmount(additionDeductionDomain.Amount)
                }).ToList();
        }

        /// <summary>
        /// Adds one entry for insurance only when an amount is present, copying its currency and
        /// code.
        /// </summary>
        private void MapInsurance(List<additionOrDeduction> additionOrDeductions, ICdsValueBuildUp valueBuildUp) {
            if (valueBuildUp.Insurance == null) {
                return;
            }
            var domain = new additionOrDeduction();
            domain.amount = Convert.ToDouble(valueBuildUp.Insurance.Value);
            domain.currency = valueBuildUp.InsuranceCurrency;
            domain.code = valueBuildUp.InsuranceCode;
            additionOrDeductions.Add(domain);
        }

        /// <summary>
        /// The discount percentage entry gets a code and amount but never a currency, so that field
        /// keeps its default.
        /// </summary>
        private void MapAllowableDiscountPercentage(List<additionOrDeduction> additionOrDeductions, ICdsValueBuildUp valueBuildUp) {
            if (valueBuildUp.AllowableDiscountPercentage == null) {
                return;
            }
            var domain = new additionOrDeduction();
            domain.amount = Convert.ToDouble(valueBuildUp.AllowableDiscountPercentage.Value);
            domain.code = valueBuildUp.AllowableDiscountPercentageCode;
            additionOrDeductions.Add(domain);
        }

        /// <summary>
        /// This entry uses the amount, currency and amount code for the allowable discount. It is
        /// separate from the percentage entry, and both can appear together.
        /// </summary>
        private void MapAllowableDiscount(List<additionOrDeduction> additionOrDeductions, ICdsValueBuildUp valueBuildUp) {
            if (valueBuildUp.AllowableDiscountAmount == null) {
                return;
            }
            var domain = new additionOrDeduction();
            domain.amount = Convert.ToDouble(valueBuildUp.AllowableDiscountAmount);
            domain.currency = valueBuildUp.AllowableDiscountCurrency;
            domain.code = valueBuildUp.AllowableDiscountAmountCode;
            additionOrDeductions.Add(domain);
        }
        /// <summary>
        /// Adds one entry for handling charges only when an amount is present.
        /// </summary>
        private void MapHandlingCharges(List<additionOrDeduction> additionOrDeductions, ICdsValueBuildUp valueBuildUp) {
            if (valueBuildUp.HandlingCharges == null) {
                return;
            }
            var domain = new additionOrDeduction();
            domain.amount = Convert.ToDouble(valueBuildUp.HandlingCharges.Value);
            domain.currency = valueBuildUp.HandlingChargesCurrency;
            domain.code = valueBuildUp.HandlingChargesCode;
            additionOrDeductions.Add(domain);
        }

        /// <summary>
        /// Like the percentage entry, air transport costs are written without a currency.
        /// </summary>
        private void MapAirTransportCosts(List<additionOrDeduction> valueBuildUpAdditionOrDeductions, ICdsValueBuildUp valueBuildUp) {
            if (valueBuildUp.AirTransportCosts == null) {
                return;
            }
            var domain = new additionOrDeduction();
            domain.amount = Convert.ToDouble(valueBuildUp.AirTransportCosts.Value);
            domain.code = valueBuildUp.AirTransportCostsCode;
            valueBuildUpAdditionOrDeductions.Add(domain);
        }

        /// <summary>
        /// A null amount becomes 0.0 instead of being left out. For example, an entry with code set
        /// and no amount is still written, with amount 0.
        /// </summary>
        private double SetAmount(decimal? amountToSet) {
            var amount = 0.0;
            if (amountToSet != null) {
                amount = Convert.ToDouble(amountToSet.Value);
            }
            return amount;
        }

        /// <summary>
        /// Maps each holder's code to the type field and its identifier to the identifier field. It
        /// returns null for null or empty input. Elements with equal Order values keep their input
        /// order, because OrderBy is a stable sort.
        /// </summary>
        protected List<authorisationHolder> MapAuthorisationHolders(IList<ICdsAuthorisationHolder> authorisationHolders) {
            if (authorisationHolders == null || authorisationHolders.Any() == false) {
                return null;
            }
            return authorisationHolders.OrderBy(x => x.Order).Select(authorisationHolderDomain => new authorisationHolder {
                type = authorisationHolderDomain.Code,
                identifier = authorisationHolderDomain.Identifier
            }).ToList();
        }

        /// <summary>
        /// Returns only the container numbers, as plain strings in Order sequence.
        /// </summary>
        protected List<string> MapContainers(IList<ICdsContainer> containers) {
            return containers == null || containers.Any() == false
                ? null
                : containers.OrderBy(x => x.Order).Select(cdsContainerDomain => cdsContainerDomain.Number).ToList();
        }

        /// <summary>
        /// Returns the routing country codes in Order sequence, or null when there are none.
        /// </summary>
        protected List<string> MapRoutingCountries(IList<ICdsDeclarationRoutingCountry> routingCountries) {
            return routingCountries == null || routingCountries.Any() == false
                ? null
                : routingCountries.OrderBy(x => x.Order).Select(cdsRoutingCountryDomain => cdsRoutingCountryDomain.Country).ToList();
        }

        /// <summary>
        /// Returns seal identification numbers in Order sequence, or null when there are none.
        /// </summary>
        protected List<string> MapSeals(IList<ICdsDeclarationSeal> seals) {
            return seals == null || seals.Any() == false
                ? null
                : seals.OrderBy(x => x.Order).Select(cdsSealsDomain => cdsSealsDomain.IdentificationNumber).ToList();
        }

        /// <summary>
        /// Copies each supply chain actor's identifier and role, sorted by Order.
        /// </summary>
        protected List<supplyChainActor> MapSupplyChainActors(IList<ICdsSupplyChainActor> supplyChainActors) {
            return supplyChainActors == null || supplyChainActors.Any() == false
                ? null
                : supplyChainActors.OrderBy(x => x.Order)
                    .Select(cdsSupplyChainActorDomain => new supplyChainActor {
                        identifier = cdsSupplyChainActorDomain.Identifier,
                        role = cdsSupplyChainActorDomain.Role
                    }).ToList();
        }

        /// <summary>
        /// Copies the four previous-document fields straight across, and adds no Specified flags
        /// because every field is a reference value.
        /// </summary>
        protected List<previousDocument> MapPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments) {
            return previousDocuments == null || previousDocuments.Any() == false
                ? null
                : previousDocuments.OrderBy(x => x.Order).Select(previousDocumentDomain => new previousDocument {
                        identifier = previousDocumentDomain.Identifier,
                        reference = previousDocumentDomain.Reference,
                        type = previousDocumentDomain.Type,
                        category = previousDocumentDomain.Category
                    }).ToList();
        }

        /// <summary>
        /// Copies the guarantee's text fields. The amount is set only when present and has no
        /// accompanying Specified flag, so a missing amount leaves it at the double default.
        /// </summary>
        protected List<guarantee> MapGuarantees(IList<ICdsGuarantee> guarantees) {
            return guarantees == null || guarantees.Any() == false
                ? null
                : guarantees.OrderBy(x => x.Order).Select(cdsGuaranteeDomain => {
                    var guaranteeItem = new guarantee {
                        reference = cdsGuaranteeDomain.Reference,
                        type = cdsGuaranteeDomain.Type,
                        accessCode = cdsGuaranteeDomain.AccessCode,
                        currency = cdsGuaranteeDomain.Currency,
                        office = cdsGuaranteeDomain.Office,
                        otherReference = cdsGuaranteeDomain.OtherReference
                    };
                    if (cdsGuaranteeDomain.Amount != null) guaranteeItem.amount = Convert.ToDouble(cdsGuaranteeDomain.Amount.Value);
                    return guaranteeItem;
                }).ToList();
        }

        protected List<additionalInformation> MapAdditionalInformation(IList<ICdsAdditionalInformation> additionalInformationList) {
            return additionalInformationList == null || additionalInformationList.Any() == false
                ? null
                : additionalInformationList.OrderBy(x => x.Order)
                    .Select(cdsAdditionalInformationDomain => new additionalInformation {
                        code = cdsAdditionalInformationDomain.Code, description = cdsAdditionalInformationDomain.Description
                    }).ToList();
        }

        protected List<fiscalReference> MapFiscalReferences(IList<ICdsFiscalReference> fiscalReferences) {
            return fiscalReferences == null || fiscalReferences.Any() == false
                ? null
                : fiscalReferences.OrderBy(x => x.Order).Select(fiscalReferenceDomain => new fiscalReference {
                    identifier = fiscalReferenceDomain.Identifier, role = fiscalReferenceDomain.Role
                }).ToList();
        }

        /// <summary>
        /// Builds one document entry per element in Order sequence. The validity date and quantity
        /// go through helpers that also set their Specified flags. The remaining fields are copied
        /// directly, with the identifier going into reference and the unit going into units.
        /// </summary>
        protected List<documentAndCertificate> MapDocumentCertificates(IList<ICdsDocumentCertificateAuthorisationReference> documentCertificates) {
            return documentCertificates == null || documentCertificates.Any() == false
                ? null
                : documentCertificates.OrderBy(x => x.Order).Select(documentCertificateDomain => {
                        var domain = new documentAndCertificate();
                        SetValidityDate(documentCertificateDomain, domain);
                        domain.reference = documentCertificateDomain.Identifier;
                        domain.type = documentCertificateDomain.Type;
                        domain.issuingAuthority = documentCertificateDomain.IssuingAuthority;
                        SetDocumentCertificateQuantity(documentCertificateDomain.Quantity, domain);
                        domain.reason = documentCertificateDomain.Reason;
                        domain.status = documentCertificateDomain.Status;
                        domain.units = documentCertificateDomain.Unit;
                        return domain;
                    }).ToList();
        }

        /// <summary>
        /// Sets the quantity together with its Specified flag only when a value exists. With a null
        /// quantity, both stay at their defaults, so the quantity is flagged as absent.
        /// </summary>
        private void SetDocumentCertificateQuantity(decimal? quantityToSet, documentAndCertificate documentAndCertificate) {
            if (quantityToSet == null) {
                return;
            }
            documentAndCertificate.quantitySpecified = true;
            documentAndCertificate.quantity = Convert.ToDouble(quantityToSet.Value);
        }

        /// <summary>
        /// Like the quantity helper, this sets validityDateSpecified only when the domain date is
        /// present.
        /// </summary>
        private static void SetValidityDate(ICdsDocumentCertificateAuthorisationReference documentCertificateDomain, documentAndCertificate documentAndCertificate) {
            if (documentCertificateDomain.ValidityDate == null) {
                return;
            }
            documentAndCertificate.validityDateSpecified = true;
            documentAndCertificate.validityDate = documentCertificateDomain.ValidityDate.Value;
        }

        /// <summary>
        /// Copies the text fields of each tax line, then hands the four numeric values to
        /// SetTaxDoubleValues so that each can be flagged separately.
        /// </summary>
        protected List<taxline> MapTaxLines(IList<ICdsTaxline> taxlines) {
            return taxlines == null || taxlines.Any() == false
                ? null
                : taxlines.OrderBy(x => x.Order).Select(taxlinesDomain => {
                    var taxlinesItem = new taxline {
                        currency = taxlinesDomain.TaxBaseCurrency,
                        measurementUnit = taxlinesDomain.MeasurementUnit,
                        methodOfPayment = taxlinesDomain.MethodOfPayment,
                        taxType = taxlinesDomain.Type
                    };
                    SetTaxDoubleValues(taxlinesItem, taxlinesDomain);
                    return taxlinesItem;
                }).ToList();
        }

        /// <summary>
        /// Checks the quantity, base amount, payable and total independently. Any mix of them can
        /// be present, and each one sets its own Specified flag only when it has a value. For
        /// example, payable 12.5 with no total gives taxPayableSpecified true and totalSpecified
        /// false.
        /// </summary>
        private void SetTaxDoubleValues(taxline taxlinesData, ICdsTaxline taxlinesDomain) {
            if (taxlinesDomain.TaxBaseQuantity != null) {
                taxlinesData.taxBaseQuantitySpecified = true;
                taxlinesData.taxBaseQuantity = Convert.ToDouble(taxlinesDomain.TaxBaseQuantity.Value);
            }
            if (taxlinesDomain.TaxBaseAmount != null) {
                taxlinesData.taxBaseAmountSpecified = true;
                taxlinesData.taxBaseAmount = Convert.ToDouble(taxlinesDomain.TaxBaseAmount.Value);
            }
            if (taxlinesDomain.TaxPayable != null) {
                taxlinesData.taxPayableSpecified = true;
                taxlinesData.taxPayable = Convert.ToDouble(taxlinesDomain.TaxPayable.Value);
            }
            if (taxlinesDomain.Total == null) {
                return;
            }
            taxlinesData.totalSpecified = true;
            taxlinesData.total = Convert.ToDouble(taxlinesDomain.Total.Value);
        }

        /// <summary>
        /// The package number is written as a string through ToString on the domain value.
        /// </summary>
        protected List<package> MapPackages(IList<ICdsPackage> packages) {
            return packages == null || packages.Any() == false
                ? null
                : packages.OrderBy(x => x.Order).Select(packageDomain => new package {
                    kind = packageDomain.Type,
                    marks = packageDomain.Marks,
                    number = packageDomain.Number.ToString()
                }).ToList();
        }

        /// <summary>
        /// The same null-or-empty rule, written as a positive condition: codes are returned in
        /// Order sequence only when the list has at least one element.
        /// </summary>
        protected List<string> MapAdditionalProcedureCodes(IList<ICdsProcedureCode> procedureCodes) {
            return procedureCodes != null && procedureCodes.Any()
                ? procedureCodes.OrderBy(x => x.Order).Select(procedureCodeDomain => procedureCodeDomain.Code).ToList()
                : null;
        }
        /// <summary>
        /// Returns commodity additional codes in Order sequence, or null for null or empty input.
        /// </summary>
        protected List<string> MapCommodityAdditionalCodes(IList<ICdsCommodityAdditionalCode> commodityAdditionalCodesCodes) {
            return commodityAdditionalCodesCodes != null && commodityAdditionalCodesCodes.Any()
                ? commodityAdditionalCodesCodes.OrderBy(x => x.Order).Select(commodityAdditionalCode => commodityAdditionalCode.Code).ToList()
                : null;
        }

        /// <summary>
        /// One logger is shared by all instances. In a static field initialiser, the current
        /// method's declaring type is this base class, so the logger is named after the base class
        /// and not after the derived provider.
        /// </summary>
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set once in the constructor and read only by MapParty for account short codes.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
    }
}
