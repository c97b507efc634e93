/*
 * Validates one existing GB declaration that the request identifies by XML. The generic base in
 * GetValidationResultsFromValidatableBusinessObjectBase checks the XML against
 * DeclarationGbIdentifier.xsd, then calls GetQueryFromRequest here to build a lookup from the
 * declarationUcr and optional declarationUcrPartNumber elements. Before the base runs
 * ValidateThis, BeforeValidation marks each declaration item with whether its TaricCommodityCode
 * exists in the tariff, asking the customs tariff service at most once per distinct code. It then
 * caches all child business objects of the declaration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class GetValidationResponseXmlFromGbDeclaration : GetValidationResultsFromValidatableBusinessObjectBase<Declaration>
    {
        private readonly ICustomsTariffServiceClient m_TariffServiceClient;

        public GetValidationResponseXmlFromGbDeclaration(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
            // The tariff client is resolved once through the container's service client factory
            // and reused for every lookup this instance makes.
            var factory = injectionContainer.Resolve<Server.Client.IServiceClientFactory>();

            m_TariffServiceClient = factory.GetServiceClient<ICustomsTariffServiceClient>();
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationGbIdentifier.xsd";
        }

        protected override RdbQuery GetQueryFromRequest(ValidateRecordRequest request)
        {
            // Runs only after the base has passed the schema check; a parse failure here is caught
            // by the base and reported as a data retrieval error.
            var xDocument = XDocument.Parse(request.RecordToValidate);
            var ducr = GetElementValue(xDocument, "declarationUcr");
            var ducrPart = GetElementValue(xDocument, "declarationUcrPartNumber");

            // With a part number, e.g. UCR "A" and part "2", the query matches both values; an
            // absent or empty part element falls back to a lookup by UCR alone.
            if (!string.IsNullOrEmpty(ducrPart))
            {
                return DeclarationQueries.GetDeclarationByUcrAndPartNumber(ducr, ducrPart);
            }
            return DeclarationQueries.GetDeclarationByUcr(ducr);
        }

        /// <summary>
        /// Matches on local name so the element's namespace is ignored, takes the first match in
        /// document order, and returns null when none exists.
        /// </summary>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            return xDocument.Descendants()
                .Where(element => element.Name.LocalName == elementName)
                .Select(element => element.Value)
                .FirstOrDefault();
        }

        protected override void BeforeValidation(Declaration businessObjectToValidate)
        {
            // The cache lives for one call only; three items sharing a code cause one service
            // call, and the other two reuse the stored result.
            IDictionary<string, bool> verifiedTaricCodeDictionary = new Dictionary<string, bool>();
            foreach (var declarationItem in businessObjectToValidate.SadHeader.DeclarationItems)
            {
                declarationItem.TaricCommodityCode = declarationItem.TaricCommodityCode;
                // Codes that are null, empty or shorter than 8 characters are skipped, leaving
                // that item's TaricCommodityCodeExistsInTariff as it was.
                if (!string.IsNullOrEmpty(declarationItem.TaricCommodityCode) &&
                    declarationItem.TaricCommodityCode.Length >= 8)
                {
                    if (verifiedTaricCodeDictionary.ContainsKey(declarationItem.TaricCommodityCode))
                    {
                        declarationItem.TaricCommodityCodeExistsInTariff =
                            verifiedTaricCodeDictionary[declarationItem.TaricCommodityCode];
                    }
                    else
                    {
                        bool isValid;

                        isValid = m_TariffServiceClient.IsCommodityCodeValid(new IsValidCommodityCodeRequest { CommodityCode = declarationItem.TaricCommodityCode })
                            ?.IsValidCommodityCode ?? false;

                        declarationItem.TaricCommodityCodeExistsInTariff = isValid;
                        verifiedTaricCodeDictionary.Add(declarationItem.TaricCommodityCode, isValid);
                    }
                }
            }

            businessObjectToValidate.CacheAllChildBusinessObjects();
        }
    }
}
