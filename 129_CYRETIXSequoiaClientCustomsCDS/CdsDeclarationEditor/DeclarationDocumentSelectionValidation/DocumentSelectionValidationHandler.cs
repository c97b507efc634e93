/*
 * Validates the current declaration item's commodity code and offers the user the documents its
 * tariff measures still need. The item's code is checked locally, then completed or confirmed
 * against tariff rows for its chapter, and its commodity detail is fetched from the tariff
 * service. The detail's measures are filtered down to those the item has not yet satisfied, and
 * the user picks documents in a modal dialog. Picked documents are added to the item unless their
 * type is already there. Setup must supply the declaration view object before the command runs,
 * and TearDown releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationDocumentSelectionValidation
{
    /// <summary>
    /// Exposes one command. Every step reads the declaration view object held from Setup and the
    /// item currently selected in its items binding source.
    /// </summary>
    public class DocumentSelectionValidationHandler : IDocumentSelectionValidationHandler
    {
        private readonly IUnityContainer m_Container;
        private readonly IServiceClientFactory m_ServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// Starts null and is filled on the first read of TariffServiceClientServiceClient, so no
        /// service client is created until a lookup actually happens.
        /// </summary>
        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by Setup and cleared by TearDown. The command handler reads it without a null check,
        /// so Setup must come before the command runs.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        public ICommand ValidateCommodityMeasureCommand { get; private set; }

        private ICustomsTariffServiceClient TariffServiceClientServiceClient
        {
            // Creates the tariff client through the factory on first use and caches it. Later
            // calls on this handler reuse the same client.
            get { return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClient.GetServiceClient<ICustomsTariffServiceClient>()); }
        }

        /// <summary>
        /// These are compared with the item's AdditionalProcedureCode1 by exact, case-sensitive
        /// match. On any declaration type that is not export, a match stops validation with a
        /// message before any tariff lookup is made.
        /// </summary>
        readonly string[] m_SpimmAddtionalCodes = new[]
        {
            "1SG",
            "1LG",
            "1EN",
            "1EL",
            "61G",
            "62G",
            "63G",
            "71M",
            "24G"
        };

        public DocumentSelectionValidationHandler(IUnityContainer container, IDelegateCommandFactory commandFactory, IServiceClientFactory serviceClient, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService, IModalDialogService modalDialogService)
        {
            m_Container = container;
            m_ServiceClient = serviceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_ModalDialogService = modalDialogService;
            // Builds the command here so that it exists as soon as the handler is resolved, before
            // Setup is called.
            CreateCommands(commandFactory);
        }

        public void Setup(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        public void TearDown()
        {
            m_ViewObject = null;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            ValidateCommodityMeasureCommand = commandFactory.CreateDelegateCommand<object>(ValidateCommodityMeasureCommandHandler);
        }

        /// <summary>
        /// The checks run in order and each can end the run early. They are: no selected item, a
        /// listed additional procedure code, a badly formed code, no commodity detail, no measures
        /// to show, the dialog being cancelled, and an empty selection.
        /// </summary>
        private void ValidateCommodityMeasureCommandHandler(object obj)
        {
            // Yields null when nothing is selected or when the current row is not a declaration
            // item view object. In that case the handler does nothing.
            var currentItem = (m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject);

            if (currentItem == null)
            {
                return;
            }

            if (IsCommodityCodeForSpimm(currentItem))
                {
                DisplayMessageBox(Resources.ValidateCommodityCodeCaption, Resources.ValidateCommodityCodeExlaination, Resources.ValidateSpimmCommodityCodeMessage);
                    return;
                }

            if (!IsCommodityCodeValid(currentItem))
            {
                DisplayMessageBox(Resources.ValidateCommodityCodeCaption, Resources.ValidateCommodityCodeExlaination, Resources.ValidateCommodityCodeMessage);
                return;
            }

            // Null when an 8-digit code could not be completed or a 10-digit code was not found in
            // the chapter rows, where a message has already been shown. It is also null when the
            // service returns no detail. A "DEL" code skips both chapter checks and goes straight
            // to the service.
            var commodityDetail = GetCommodityDetailFromTariffService(currentItem);
            if (commodityDetail == null)
            {
                return;
            }

            // This same list feeds three later steps: measure filtering, the conditions the dialog
            // should ignore, and the duplicate check when adding documents.
            var existingDocuments = currentItem.WrappedEntity.DocumentCertificateAuthorisationReferences;
            var isImport = CdsDeclarationTypeFunctions.IsDeclarationImportType(m_ViewObject.InternalDeclarationType.Id);

            // Imports filter measures by the item's country of origin. Exports use the item's
            // destination and fall back to the declaration's destination when the item has none.
            var country = isImport
                ? currentItem.CountryOfOrigin
                : GetExportDestinationCountry(currentItem.DestinationCountry);

            var measuresToShow = GetMeasureConditionDetailCodesToDisplay(existingDocuments, commodityDetail, country, isImport);

            if (!measuresToShow.Any())
            {
                m_MessageBoxService.Alert(Resources.ValidateCommodityMeasureNoMeasuresCaption, Resources.ValidateCommodityMeasureNoMeasuresMessage, null);
                return;
            }
            
            // Measures are still shown when they have satisfied conditions. The presenter gets
            // those conditions separately so it can treat them as already covered.
            var measuresToIgnoreDueToAlreadyExisting = GetCommodityMeasuresToIgnore(measuresToShow, existingDocuments); 
            var presenter = m_Container.Resolve<ICdsCommodityDocumentSelectionPresenter>();
            presenter.Setup(measuresToShow, measuresToIgnoreDueToAlreadyExisting);
            object resultsFromDialog;
            var dialogResult = m_ModalDialogService.ShowDialog(presenter, out resultsFromDialog);
            if (dialogResult != MessageDialogResult.Ok)
            {
                return;
            }

            // Any result that is not a non-empty list of document references ends the command
            // without changing the item.
            var documentCertificateAuthorisationReferences = resultsFromDialog as IList<ICdsDocumentCertificateAuthorisationReference>;
            if ((documentCertificateAuthorisationReferences == null) || !documentCertificateAuthorisationReferences.Any())
            {
                return;
            }

            UpdateViewObjectWithDocumentAndCertificateWithDataFromDialog(existingDocuments, documentCertificateAuthorisationReferences, currentItem);
        }

        /// <summary>
        /// Example: an item destination of "US" is used as it is, while a null or empty item
        /// destination returns the declaration-level destination.
        /// </summary>
        private string GetExportDestinationCountry(string itemDestinationCountry)
        {
            return !string.IsNullOrEmpty(itemDestinationCountry) 
                ? itemDestinationCountry 
                : m_ViewObject.DestinationCountry;
        }

        /// <summary>
        /// The test is "not export" rather than "import", so every declaration type that
        /// CdsDeclarationTypeFunctions does not class as export is checked against the code list.
        /// </summary>
        private bool IsCommodityCodeForSpimm(CdsDeclarationItemViewObject currentItem)
        {
            var declarationTypeId = m_ViewObject.InternalDeclarationType.Id;

            return
                (!CdsDeclarationTypeFunctions.IsDeclarationExportType(declarationTypeId) &&
                 m_SpimmAddtionalCodes.Contains(currentItem.AdditionalProcedureCode1));
        }

        /// <summary>
        /// Collects every condition, across all measures, that has at least one detail code equal
        /// to an existing document's Type. With no existing documents the result is an empty list.
        /// </summary>
        private IList<ICommodityMeasureCondition> GetCommodityMeasuresToIgnore(IList<ICommodityMeasure> measuresToDisplay, IList<ICdsDocumentCertificateAuthorisationReference> existingItemDocuments)
        {
            IList<ICommodityMeasureCondition> measureConditionsToRemove = new List<ICommodityMeasureCondition>();
            if (!existingItemDocuments.Any())
            {
                return measureConditionsToRemove;
            }

            var existingDocumentCodes = existingItemDocuments.Select(x => x.Type).ToList();

            foreach (var measure in measuresToDisplay)
            {
                foreach (var measureCondition in measure.MeasureConditions)
                {
                    // Example: with existing types {"C001"}, a condition whose detail codes are
                    // {"C001","Y900"} is added, while one with {"Y900"} is not.
                    if (
                        measureCondition.Details.Select(
                            conditionDetail => conditionDetail.Code)
                        .Any(conditionDocumentCode => existingDocumentCodes.Contains(conditionDocumentCode)))
                    {
                        measureConditionsToRemove.Add(measureCondition);
                    }
                }
            }
            return measureConditionsToRemove;
        }

        /// <summary>
        /// The filters apply in a fixed order. First comes the trade direction, then non-tariff
        /// measures that have condition details, then the country, and last the measures not yet
        /// satisfied. The result is materialised as a list so the caller can test Any and pass it
        /// on.
        /// </summary>
        private IList<ICommodityMeasure> GetMeasureConditionDetailCodesToDisplay(IList<ICdsDocumentCertificateAuthorisationReference> existingItemDocuments, ICommodityDetail commodityDetail, string country, bool isImport)
        {
            var measuresForDeclarationType = GetMeasuresForDeclarationType(commodityDetail, isImport);
            IEnumerable<ICommodityMeasure> measuresToDisplay = isImport ? GetNonTariffPAndRMeasuresWhichContainMeasureConditions(measuresForDeclarationType) : GetNonTariffWhichContainMeasureConditions(measuresForDeclarationType);
            measuresToDisplay =  GetMeasuresRelatedToForeignCountry(measuresToDisplay, country);
            measuresToDisplay = GetMeasuresWhichAreNotYetSatisfiedByDeclarationItem(measuresToDisplay, existingItemDocuments);
            
            return measuresToDisplay.ToList();
        }

        /// <summary>
        /// Uses the measure's IsImport or IsExport flag. A measure carrying both flags can appear
        /// for either direction.
        /// </summary>
        private IEnumerable<ICommodityMeasure> GetMeasuresForDeclarationType(ICommodityDetail commodity, bool isImport)
        {
            return isImport
                ? commodity.Measures.Where(x => x.IsImport).ToList()
                : commodity.Measures.Where(x => x.IsExport).ToList();
        }

        /// <summary>
        /// Export path: keeps non-tariff measures where at least one condition has at least one
        /// detail. The group code is not checked here.
        /// </summary>
        private IList<ICommodityMeasure> GetNonTariffWhichContainMeasureConditions(IEnumerable<ICommodityMeasure> measuresToConsider)
        {
            return measuresToConsider
                .Where(measure => !measure.IsTariffMeasure)
                .Where(measure => measure.MeasureConditions.Any(condition => condition.Details.Any()))
                .ToList();
        }

        /// <summary>
        /// Import path: also requires a group code of "PR" or "MA" in any case, or exactly empty. A
        /// null group code is excluded.
        /// </summary>
        private IList<ICommodityMeasure> GetNonTariffPAndRMeasuresWhichContainMeasureConditions(IEnumerable<ICommodityMeasure> measuresToConsider)
        {
            return measuresToConsider
                .Where(measure => !measure.IsTariffMeasure)
                .Where(x => x.MeasureGroupCode != null && (x.MeasureGroupCode.Equals("PR", StringComparison.InvariantCultureIgnoreCase) ||
                                                           x.MeasureGroupCode.Equals("MA", StringComparison.InvariantCultureIgnoreCase) ||
                                                           x.MeasureGroupCode.Equals(string.Empty)))
                .Where(measure => measure.MeasureConditions.Any(condition => condition.Details.Any()))
                .ToList();
        }

        /// <summary>
        /// A measure stays if any one of its conditions has no detail code matching an existing
        /// document Type. The break stops the same measure being added once per such condition. A
        /// condition with no details counts as unsatisfied, so it keeps its measure.
        /// </summary>
        private IEnumerable<ICommodityMeasure> GetMeasuresWhichAreNotYetSatisfiedByDeclarationItem(IEnumerable<ICommodityMeasure> measuresToConsider, IList<ICdsDocumentCertificateAuthorisationReference> existingItemDocuments)
        {
            if(!existingItemDocuments.Any())
            {
                return measuresToConsider;
            }

            // Example: with existing types {"C001"}, a measure whose conditions have codes
            // {"C001"} and {"Y900"} stays because of the second condition. A measure with only
            // {"C001"} is dropped.
            var existingDocumentCodes = existingItemDocuments.Select(x => x.Type).ToList();
            IList<ICommodityMeasure> measuresToRemain = new List<ICommodityMeasure>();
            foreach (var measure in measuresToConsider)
            {
                foreach (var measureCondition in measure.MeasureConditions)
                {
                    if (
                        !measureCondition.Details.Select(
                            conditionDetail =>
                                conditionDetail.Code)
                        .Any(
                            x => existingDocumentCodes.Contains(x)))
                    {
                        measuresToRemain.Add(measure);
                        break;
                    }
                }
            }
            return measuresToRemain;
        }

        /// <summary>
        /// With a null or empty country, every measure passes. Otherwise a measure is kept only
        /// when one of its related countries has an IsoCountryCode equal to the country, compared
        /// case-sensitively.
        /// </summary>
        private IEnumerable<ICommodityMeasure> GetMeasuresRelatedToForeignCountry(IEnumerable<ICommodityMeasure> measures, string itemCountry)
        {
            if(!string.IsNullOrEmpty(itemCountry))
            {
                var currentMeasures = measures.Where(x => x.RelatedCountries.Any(country => country.IsoCountryCode == itemCountry))
                       .ToList();
                return currentMeasures;
            }

            return measures;
        }

        /// <summary>
        /// Duplicates are judged by document Type alone. A picked reference whose Type already
        /// exists on the item is skipped, even if its other fields differ.
        /// </summary>
        private void UpdateViewObjectWithDocumentAndCertificateWithDataFromDialog(IList<ICdsDocumentCertificateAuthorisationReference> existingItemDocuments, IList<ICdsDocumentCertificateAuthorisationReference> resultsFromDialog, CdsDeclarationItemViewObject currentItem)
        {
            foreach (var resultFromDialog in resultsFromDialog)
            {
                var documentExistsForUpdate = existingItemDocuments.Any(x => x.Type == resultFromDialog.Type);
                if (documentExistsForUpdate)
                {
                    continue;
                }

                currentItem.AddSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(resultFromDialog);
            }
        }

        /// <summary>
        /// An 8-digit code gets two digits appended from the chapter's tariff rows. A 10-digit code
        /// must appear exactly in those rows. Codes of any other length, such as "DEL", are sent to
        /// the service unchanged.
        /// </summary>
        private ICommodityDetail GetCommodityDetailFromTariffService(CdsDeclarationItemViewObject currentItem)
        {
            try
            {
                var commodityCode = currentItem.CommodityCode;

                if (commodityCode.Length == 8)
                {
                    commodityCode += ExtractCommodityCodeForExports(commodityCode);
                    // The export helper returns an empty string when nothing matched, so an
                    // unchanged length of 8 means the lookup failed and its message is already
                    // shown.
                    if (commodityCode.Length == 8) //nothing has been extracted, still 8:
                    {
                        return null;
                    }
                }
                else if (commodityCode.Length == 10)
                {
                    bool extractionResult = ExtractCommodityCodeForImports(commodityCode);
                    if (extractionResult == false)
                    {
                        return null;
                    }  
                }

                Logger.Debug(x => x.Message("Invoking Tariff Service to get commodity details for commodity code matching: [{0}]", commodityCode));

                var result = TariffServiceClientServiceClient.GetCommodityDetail(new GetCommodityDetailRequest { CommodityCode = commodityCode });

                // Either the response or its commodity detail may be null, and in both cases the
                // method returns null rather than mapping.
                return result?.CommodityDetail?.ToDomain(m_DomainEntitiesProvider);
                
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when fetching Commodity Details. Error error logs")
                .Exception(e));
                // The exception is logged and rethrown with its original stack, so service
                // failures still reach the command's caller.
                throw;
            }
        }

        /// <summary>
        /// The chapter is the first two characters, parsed as an int for the request. Only rows
        /// whose code starts with the full 8-digit code are kept, and each row's characters from
        /// position 8 on are parsed as an int suffix.
        /// </summary>
        private string ExtractCommodityCodeForExports(string commodityCode)
        {
            var chapter = commodityCode.Substring(0, 2);

            Logger.Debug(x => x.Message("Invoking Tariff Service to get GetTariffRowsByChapter for chapter: [{0}]", chapter));

            var rows = TariffServiceClientServiceClient.GetTariffRowsByChapter(
                    new GetTariffRowsByChapterRequest
                    {
                        ChapterNumber = int.Parse(chapter)
                    }).TariffBrowserRows.Where(row => row.CommodityCode.StartsWith(commodityCode));

            // Example: rows 0101210000 and 0101291000 for 01012910 give just the suffix 0 from the
            // first row. Rows 0101291000 and 0101291010 give the suffixes 0 and 10.
            var workableCodes = rows
                    .Select(code => int.Parse(code.CommodityCode.Substring(8)))
                    .Distinct()
                    .ToList();

            if (workableCodes.Count == 0)
            {
                Logger.Warn(x => x.Message("Unable to find match for last two digits in: [{0}]", commodityCode));
                DisplayMessageBox(Resources.DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistCaption, Resources.DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistMessage, "No matching commodity code found in the tariff data.");
                return string.Empty;
            }

            // A single distinct suffix is used even when it is 0, giving "00". With several
            // suffixes the smallest non-zero one wins, so {0, 10, 20} gives "10". Distinct
            // guarantees that at least one of them is non-zero.
            var lastTwoDigits = (workableCodes.Count == 1)
                    ? workableCodes[0].ToString("D2")
                    : workableCodes.Where(digits => digits != 0).Min().ToString("D2");

            if (string.IsNullOrEmpty(lastTwoDigits))
            {
                lastTwoDigits = "00";
            }

            return lastTwoDigits;
        }

        /// <summary>
        /// Loads every tariff row for the chapter and returns whether any row's code equals the
        /// full 10-digit code, ignoring case. A message is shown when none does.
        /// </summary>
        private bool ExtractCommodityCodeForImports(string commodityCode)
        {
            var chapter = commodityCode.Substring(0, 2);

            Logger.Debug(x => x.Message("Invoking Tariff Service to get GetTariffRowsByChapter for chapter: [{0}]", chapter));

            var rows = TariffServiceClientServiceClient.GetTariffRowsByChapter(
                    new GetTariffRowsByChapterRequest
                    {
                        ChapterNumber = int.Parse(chapter)
                    }).TariffBrowserRows;

            var containsValueInSu = rows.Any(code => code.CommodityCode.Equals(commodityCode, StringComparison.InvariantCultureIgnoreCase));
            if (!containsValueInSu)
            {
                Logger.Warn(x => x.Message("Unable to find match for commodity code: [{0}]", commodityCode));
                DisplayMessageBox(Resources.DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistCaption, Resources.DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistMessage, "No matching commodity code found in the tariff data.");
            }

            return containsValueInSu;
        }

        private void DisplayMessageBox(string caption, string instruction, string message)
        {
            m_MessageBoxService.Alert(caption, instruction, message);
        }

        private bool IsCommodityCodeValid(CdsDeclarationItemViewObject currentItemToEvaluate)
        {
            // Accepts exactly 8 digits, exactly 10 digits, or the literal "DEL". Null, empty and
            // other lengths fail, which shows the invalid-code message.
            var isValid = !string.IsNullOrEmpty(currentItemToEvaluate?.CommodityCode) && Regex.IsMatch(currentItemToEvaluate.CommodityCode, "^[0-9]{8}$|^[0-9]{10}$|^DEL$");
            return isValid;
        }
    }
}
