/*
 * Deletes a Declaration through the delete pipeline. It names the identifier XSD and the delete
 * mapping address, and reports the outcome as the declaration's IsDeleted flag.
 */
using System.Globalization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;
using S = CYRETIX.Sequoia.Api.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class DeleteDeclarationRequest : DeleteObjectFromXmlBase<Declaration>
    {
        public DeleteDeclarationRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return @"mapping:\Declaration\Gb\Delete";
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationGbIdentifier.xsd";
        }

        /// <summary>
        /// If mapping gives no object, "False" is returned without touching it. Otherwise IsDeleted
        /// is written with the invariant culture, so the result is always "True" or "False".
        /// </summary>
        protected override string GetReturnValue(Declaration businessObject)
        {
            return BusinessObjectFunctions.IsBusinessObjectNull(businessObject)
                ? false.ToString(CultureInfo.InvariantCulture)
                : businessObject.IsDeleted.ToString(CultureInfo.InvariantCulture);
        }
    }
}
