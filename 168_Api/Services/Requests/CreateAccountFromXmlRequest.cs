/*
 * Creates an Account from an XML request. It gives the base save pipeline an XSD name, a mapping
 * address and the ShortCode to return. Before the base checks run, CustomValidation parses the
 * request. It accepts only a missing processing instruction or the value "OverwriteExistingData".
 * Any other value adds one schema-failure error and returns false without calling the base
 * validation.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;
using S = CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class CreateAccountFromXmlRequest : SaveObjectFromXmlBase<Account>
    {
        public CreateAccountFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return @"mapping:\XmlToCrmAccountMapper";
        }

        protected override string GetXsdFileName()
        {
            return "CrmAccount.xsd";
        }

        /// <summary>
        /// The ShortCode of the saved account becomes the response's return value.
        /// </summary>
        protected override string GetReturnValue(Account businessObject)
        {
            return businessObject.ShortCode;
        }

        protected override bool CustomValidation(string request,
            SequoiaApiResponse response)
        {
            var xml = ParseXml(request);
            var list = new List<string>();

            // xml.Descendants().First() is the root element. The chain then takes the first
            // descendant of the root and looks for its first child whose local name is
            // processingInstruction, whatever its namespace. A missing instruction counts as
            // "OverwriteExistingData", so a request that leaves it out passes this check.
            var processingInstructionWrapper = xml.Descendants().First()
                .Descendants().Select(dummyAccount => new
                {
                    dummyAccount,
                    processingInstruction = dummyAccount.Elements().Where(d => d.Name.LocalName == "processingInstruction").FirstOrDefault()
                })
                .Select(a => new
                {
                    ProcessingInstruction = a.processingInstruction == null ? "OverwriteExistingData" : a.processingInstruction.Value
                }).First();

            if (processingInstructionWrapper == null)
            {
                list.Add(S.Resources.ValidAccountNotProvidedErrorMessage);
            }
            else
            {
                // Any other text, such as "Append" or an empty string, is rejected for account
                // creation.
                if (processingInstructionWrapper.ProcessingInstruction != "OverwriteExistingData")
                {
                    list.Add("Processing instruction is invalid for creating an account.");
                }
            }

            // All collected messages go into a single ErrorResponse under the schema-failure
            // title. Returning false here means the base CustomValidation is never reached.
            if (list.Any())
            {
                var error = new ErrorResponse(S.Resources.XmlSchemaValidationFailedTitle);
                foreach (var message in list)
                {
                    error.AddError(message);
                }
                response.Errors.Add(error);
                return false;
            }
            return base.CustomValidation(request, response);
        }

        /// <summary>
        /// The reader prohibits DTDs, has no resolver and drops whitespace. A request that contains
        /// a DTD makes XmlReader throw an XmlException instead of returning a document.
        /// </summary>
        private static XDocument ParseXml(string xml)
        {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
            using (var reader = XmlReader.Create(new StringReader(xml), settings))
            {
                return XDocument.Load(reader);
            }
        }
    }
}
