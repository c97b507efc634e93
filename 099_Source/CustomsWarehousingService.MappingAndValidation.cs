/*
 * Converts stock declaration and stock item lookups to and from flat code strings, and validates
 * stock records and removals. In one direction a declaration DTO is flattened into
 * AssociatedStockDeclarationData by taking the code, ISO code, IATA code or value of each lookup.
 * In the other direction the stored codes are escaped and used as filter text to fetch lookup
 * entities from m_LookupService, and an empty code clears the property. The two validators run
 * each entity's own commit-level validation and gather every error message into one typed WCF
 * fault. The gross mass check adds a rule that depends on the removal's CPC code and on its stock
 * declaration's freight apportionment code.
 */
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        /// <summary>
        /// A missing lookup yields a null string, so the result carries only the codes that were
        /// set. The charge currencies, airport and apportionment mode are added afterwards, on the
        /// same object, by MapValueBuildupProperties.
        /// </summary>
        private AssociatedStockDeclarationData MapExistingStockDeclarationLookupValuesToAssociatedStockDeclarationSimplePropeties(Service.Contracts.CustomsWarehousingService.Dto.StockRecordDeclarationDto existing)
        {
            Logger.Debug(x => x.Message("About to Map various foreign key IDs to flat properties."));

            var existingToMapTo = new AssociatedStockDeclarationData
            {
                StockDeclarationId = existing.StockRecordDeclarationId,
                Representation = MapRepresentation(existing),
                DispatchCountry = existing.DispatchCountry?.IsoCode,
                InvoiceCurrency = existing.InvoiceCurrency?.Code,
                BorderTransportCountry = existing.TransportCountry?.IsoCode,
                BorderTransportMode = MapBorderTransportMode(existing)
            };

            MapValueBuildupProperties(existing, existingToMapTo);

            return existingToMapTo;
        }

        /// <summary>
        /// A null lookup and an empty code both give null, never an empty string; otherwise the
        /// code itself is returned unchanged.
        /// </summary>
        private static string MapBorderTransportMode(Service.Contracts.CustomsWarehousingService.Dto.StockRecordDeclarationDto existing)
        {
            return existing.BorderTransportMode == null || string.IsNullOrEmpty(existing.BorderTransportMode.Code) ? null: $"{existing.BorderTransportMode?.Code}";
        }

        /// <summary>
        /// The same rule as for the transport mode, applied to Representation's Value: a null
        /// lookup or an empty value gives null.
        /// </summary>
        private static string MapRepresentation(Service.Contracts.CustomsWarehousingService.Dto.StockRecordDeclarationDto existing)
        {
            return existing.Representation == null || string.IsNullOrEmpty(existing.Representation.Value) ? null : $"{existing.Representation?.Value}";
        }

        /// <summary>
        /// Each null lookup becomes a null code. This method does not touch the fields already set
        /// in the object initializer above.
        /// </summary>
        private void MapValueBuildupProperties(Service.Contracts.CustomsWarehousingService.Dto.StockRecordDeclarationDto existing,
            Sequoia.DataProvider.Contracts.Model.IAssociatedStockDeclarationData mapTo)
        {
            mapTo.AirportOfLoading = existing.AirportOfLoading?.IataPortCode;
            mapTo.FreightChargesCurrency = existing.FreightChargesCurrency?.Code;
            mapTo.AllowableDiscountCurrency = existing.AllowableDiscountCurrency?.Code;
            mapTo.InsuranceCurrency = existing.InsuranceCurrency?.Code;
            mapTo.OtherChargesCurrency = existing.OtherChargesCurrency?.Code;
            mapTo.VatAdjustmentCurrency = existing.VatAdjustmentCurrency?.Code;
            MapApportionmentMode(existing, mapTo);
        }

        private static void MapApportionmentMode(Service.Contracts.CustomsWarehousingService.Dto.StockRecordDeclarationDto existing, Sequoia.DataProvider.Contracts.Model.IAssociatedStockDeclarationData mapTo)
        {
            // Null is treated as an empty string, so a missing code takes the first case rather
            // than the default.
            var temp = existing.FreightApportionmentCode ?? string.Empty;

            // Codes become labels as follows: "0" gives "Value" and "1" gives "Gross Mass". An
            // empty code, and any other code such as "2", gives an empty string.
            switch (temp)
            {
                case "":
                    mapTo.ApportionmentMode = "";
                    break;
                case "0":
                    mapTo.ApportionmentMode = "Value";
                    break;
                case "1":
                    mapTo.ApportionmentMode = "Gross Mass";
                    break;
                // Unknown codes are not rejected; they produce the same empty mode as a missing
                // code.
                default:
                    mapTo.ApportionmentMode = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Each single quote is doubled so the value can sit inside the quoted filter literals
        /// built below. For example, O'Hare becomes O''Hare, giving IataPortCode = 'O''Hare'. Null
        /// stays null, but every caller checks IsNullOrEmpty first.
        /// </summary>
        private static string EscapeLookupFilterValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// For each stock item that has associated data, its lookup properties are replaced with
        /// entities fetched by their stored codes. An empty code sets the property to null, so no
        /// old lookup is kept.
        /// </summary>
        private void MapAssociatedStockItemToLookups(System.Collections.Generic.IList<Common.Domain.Entities.CustomsWarehouse.IStockRecordItem> stockRecordStockItems)
        {
            if (stockRecordStockItems == null || !stockRecordStockItems.Any())
            {
                return;
            }

            foreach (var stockItem in stockRecordStockItems)
            {
                var associatedStockItem = stockItem.AssociatedStockItem;
                // Items without associated data keep their current lookup properties untouched.
                if (associatedStockItem != null)
                {
                    // Each non-empty code costs one lookup call, so an item can cost up to seven.
                    // Whatever GetSingleLookup returns is assigned as it stands.
                    stockItem.Currency = !string.IsNullOrEmpty(associatedStockItem.Currency)
                        ? m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{EscapeLookupFilterValue(associatedStockItem.Currency)}'") : null;

                    stockItem.DispatchCountry = !string.IsNullOrEmpty(associatedStockItem.DispatchCountry)
                        ? m_LookupService.GetSingleLookup<ICountryLookup>($"IsoCode = '{EscapeLookupFilterValue(associatedStockItem.DispatchCountry)}'") : null;

                    stockItem.OriginCountry = !string.IsNullOrEmpty(associatedStockItem.OriginCountry)
                        ? m_LookupService.GetSingleLookup<ICountryLookup>($"IsoCode = '{EscapeLookupFilterValue(associatedStockItem.OriginCountry)}'") : null;

                    stockItem.ValuationMethodCode = !string.IsNullOrEmpty(associatedStockItem.ValuationMethod)
                        ? m_LookupService.GetSingleLookup<IValuationMethodLookup>($"Code = '{EscapeLookupFilterValue(associatedStockItem.ValuationMethod)}'") : null;

                    stockItem.PreferenceCode = !string.IsNullOrEmpty(associatedStockItem.PreferenceCode)
                        ? m_LookupService.GetSingleLookup<IPreferenceCodeLookup>($"Code = '{EscapeLookupFilterValue(associatedStockItem.PreferenceCode)}'") : null;

                    stockItem.VatRate = !string.IsNullOrEmpty(associatedStockItem.VatRate)
                        ? m_LookupService.GetSingleLookup<IVatRateLookup>($"Code = '{EscapeLookupFilterValue(associatedStockItem.VatRate)}'") : null;

                    stockItem.ValuationAdjustmentCode = !string.IsNullOrEmpty(associatedStockItem.ValuationAdjustmentCode)
                        ? m_LookupService.GetSingleLookup<IValuationAdjustmentCodeLookup>($"Code = '{EscapeLookupFilterValue(associatedStockItem.ValuationAdjustmentCode)}'") : null;
                }
            }
        }

        /// <summary>
        /// Does the reverse of the flattening above. The declaration's lookup properties are
        /// rebuilt from the flat codes on its AssociatedStockDeclaration, which must not be null.
        /// The same instance is changed in place and returned.
        /// </summary>
        private IStockRecordDeclaration MapAssociatedStockDeclarationValuesToLookups(IStockRecordDeclaration stockRecordStockDeclaration)
        {
            var associatedStockDeclaration = stockRecordStockDeclaration.AssociatedStockDeclaration;
            stockRecordStockDeclaration.DispatchCountry = !string.IsNullOrEmpty(associatedStockDeclaration.DispatchCountry)
                ? m_LookupService.GetSingleLookup<ICountryLookup>($"IsoCode = '{EscapeLookupFilterValue(associatedStockDeclaration.DispatchCountry)}'") : null;

            stockRecordStockDeclaration.AllowableDiscountCurrency = !string.IsNullOrEmpty(associatedStockDeclaration.AllowableDiscountCurrency)
                ? m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{EscapeLookupFilterValue(associatedStockDeclaration.AllowableDiscountCurrency)}'") : null;

            stockRecordStockDeclaration.InvoiceCurrency = !string.IsNullOrEmpty(associatedStockDeclaration.InvoiceCurrency)
                ? m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{EscapeLookupFilterValue(associatedStockDeclaration.InvoiceCurrency)}'") : null;

            stockRecordStockDeclaration.FreightChargesCurrency = !string.IsNullOrEmpty(associatedStockDeclaration.FreightChargesCurrency)
                ? m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{EscapeLookupFilterValue(associatedStockDeclaration.FreightChargesCurrency)}'") : null;

            stockRecordStockDeclaration.InsuranceCurrency = !string.IsNullOrEmpty(associatedStockDeclaration.InsuranceCurrency)
                ? m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{EscapeLookupFilterValue(associatedStockDeclaration.InsuranceCurrency)}'") : null;

            stockRecordStockDeclaration.OtherChargesCurrency = !string.IsNullOrEmpty(associatedStockDeclaration.OtherChargesCurrency)
                ? m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{EscapeLookupFilterValue(associatedStockDeclaration.OtherChargesCurrency)}'") : null;

            stockRecordStockDeclaration.VatAdjustmentCurrency = !string.IsNullOrEmpty(associatedStockDeclaration.VatAdjustmentCurrency)
                ? m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{EscapeLookupFilterValue(associatedStockDeclaration.VatAdjustmentCurrency)}'") : null;

            // Only the first character of the stored representation is used as the filter. A
            // stored "2X" becomes Value = '2', whereas MapRepresentation stores the whole Value.
            stockRecordStockDeclaration.Representation = !string.IsNullOrEmpty(associatedStockDeclaration.Representation)
                ? m_LookupService.GetSingleLookup<IRepresentationLookup>($"Value = '{EscapeLookupFilterValue(associatedStockDeclaration.Representation[0].ToString())}'") : null;

            stockRecordStockDeclaration.BorderTransportMode = !string.IsNullOrEmpty(associatedStockDeclaration.BorderTransportMode)
                ? m_LookupService.GetSingleLookup<ITransportModeLookup>($"Code = '{EscapeLookupFilterValue(associatedStockDeclaration.BorderTransportMode)}'") : null;

            stockRecordStockDeclaration.AirportOfLoading = !string.IsNullOrEmpty(associatedStockDeclaration.AirportOfLoading)
                ? m_LookupService.GetSingleLookup<IUnLocationLookup>($"IataPortCode = '{EscapeLookupFilterValue(associatedStockDeclaration.AirportOfLoading)}'") : null;

            // BorderTransportCountry is read back into TransportCountry. This mirrors the
            // flattening, which writes TransportCountry's IsoCode into BorderTransportCountry.
            stockRecordStockDeclaration.TransportCountry = !string.IsNullOrEmpty(associatedStockDeclaration.BorderTransportCountry)
                ? m_LookupService.GetSingleLookup<ICountryLookup>($"IsoCode = '{EscapeLookupFilterValue(associatedStockDeclaration.BorderTransportCountry)}'") : null;

            return stockRecordStockDeclaration;
        }

        /// <summary>
        /// Runs commit-type validation up to the Error level. If any errors come back, it throws
        /// one StockRecordValidationFault carrying all their messages; with none, it returns
        /// normally.
        /// </summary>
        private void ValidateStockRecord(IStockRecord stockRecord)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // ToArray makes the validation run once, and the result then serves both the Any check
            // and the loop.
            var validationErrors = stockRecord.Validate(validationContext).ToArray();

            if (!validationErrors.Any())
            {
                return;
            }

            var validationFault = new StockRecordValidationFault();

            foreach (var validationError in validationErrors)
            {
                // Only each error's message text is passed to the fault.
                validationFault.ValidationErrors.Add(validationError.ErrorMessage);
            }

            throw new FaultException<StockRecordValidationFault>(validationFault, new FaultReason("Stock record failed validation"));
        }

        /// <summary>
        /// Requires a gross mass on the removal when its CPC code is an import code and its stock
        /// declaration's freight apportionment code is "1", the code MapApportionmentMode labels
        /// "Gross Mass".
        /// </summary>
        private void CheckIfGrossMassIsRequiedAndProvided(IStockRemoval stockRemoval, IStockRecordItemData stockItemData)
        {
            // The lookup of the removal's CPC code decides whether the rule applies at all; only
            // codes whose lookup has IsImport set go further.
            var cpcCode = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", stockRemoval.CpcCode);
            if (cpcCode.IsImport)
            {
                // The stock record is fetched by the item's stock number. A missing record or
                // declaration leaves the code null, and then no gross mass is demanded.
                var temp = m_CustomsWarehousingDataProvider.GetStockRecord(stockItemData.StockNumber);
                var freightApportionmentCode = temp?.StockDeclaration?.FreightApportionmentCode;
                if (freightApportionmentCode == "1")
                {
                    // Only a null GrossMass fails the check; a zero value is accepted.
                    if (stockRemoval.GrossMass == null)
                    {
                        throw new FaultException<GrossMassIsMandatoryFault>(new GrossMassIsMandatoryFault(),
                            new FaultReason(
                                "Gross Mass is required when Stock Declaration Freight Apportionment code is set to '1'"));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as ValidateStockRecord, but validates the removal and throws a
        /// StockRemovalValidationFault.
        /// </summary>
        private void ValidateStockRemoval(IStockRemoval stockRemoval)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // The errors are materialised once, so both the check and the loop see the same set.
            var validationErrors = stockRemoval.Validate(validationContext).ToArray();

            if (!validationErrors.Any())
            {
                return;
            }

            var validationFault = new StockRemovalValidationFault();

            foreach (var validationError in validationErrors)
            {
                validationFault.ValidationErrors.Add(validationError.ErrorMessage);
            }

            throw new FaultException<StockRemovalValidationFault>(validationFault, new FaultReason("Stock removal failed validation"));
        }
    }
}
