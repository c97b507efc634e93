/*
 * Updates an existing CRM account from XML via SaveObjectFromXmlBase, using CrmAccount.xsd and the
 * update mapping, and returns the account's ShortCode. CustomValidation adds one rule before the
 * base check: the first account element's processingInstruction, if present, must be
 * OverwriteExistingData. A missing instruction counts as OverwriteExistingData, so it passes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class UpdateAccountFromXmlRequest : SaveObjectFromXmlBase<Account>
    {
        public UpdateAccountFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {

        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\XmlToCrmAccountMapperForUpdate";
        }

        protected override string GetXsdFileName()
        {
            return "CrmAccount.xsd";
        }

        protected override string GetReturnValue(Account businessObject)
        {
            return businessObject.ShortCode;
        }

        protected override bool CustomValidation(string request, SequoiaApiResponse response)
        {
            var xElement = XDocument.Parse(request);

            // Takes the first element below the document's root element as the account and looks
            // only at its direct children for processingInstruction, matched by local name; First
            // throws if the root has no child elements.
            var processingAndAccount =
                (from dummyAccount in xElement.Descendants().First().Descendants()
                    let processingInstructionElement = dummyAccount.Elements().Where(d => d.Name.LocalName == "processingInstruction").FirstOrDefault()
                    select new
                    {
                        account = dummyAccount,
                        processingInstruction = (processingInstructionElement != null) ? processingInstructionElement.Value : "OverwriteExistingData"
                    }).First();

            var validationErrors = new List<string>();

            if (processingAndAccount == null)
                validationErrors.Add(Properties.Resources.ValidAccountNotProvidedErrorMessage);
            else if (processingAndAccount.processingInstruction != "OverwriteExistingData")
                validationErrors.Add("Processing instruction is invalid for updating an account.");

            // Errors are reported under the schema-validation title and return false without
            // running the base validation.
            if (validationErrors.Any())
            {
                var errorList = new ErrorResponse(Properties.Resources.XmlSchemaValidationFailedTitle);

                foreach (var error in validationErrors)
                {
                    errorList.AddError(error);
                }

                response.Errors.Add(errorList);

                return false;
            }

            // Only when this rule passes does the base class's own CustomValidation decide the
            // result.
            return base.CustomValidation(request, response);
        }
    }
}
