/*
 * Supplies the declaration-specific pieces to SaveObjectFromXmlBase: the XSD file name, the
 * mapping name and the XML returned for a saved Declaration. The category chosen at construction
 * switches between the GB import and GB export variants.
 */
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Api.Services.Requests
// ReSharper restore CheckNamespace
{
	internal class UpdateDeclarationFromXmlRequest : SaveObjectFromXmlBase<Declaration>
	{
	    readonly DeclarationCategory m_TypeOfDeclarationToUpdate;

        public UpdateDeclarationFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer, DeclarationCategory typeOfDeclarationToUpdate)
            : base(logger, injectionContainer)
        {
            m_TypeOfDeclarationToUpdate = typeOfDeclarationToUpdate;
        }

        protected override string GetXsdFileName()
        {
            // Only Import selects the import schema; every other category falls to the export one.
            // GetMappingClassName uses the same test, so the schema and the mapping always agree.
            return m_TypeOfDeclarationToUpdate == DeclarationCategory.Import ? "DeclarationGbImport.xsd" : "DeclarationGbExport.xsd";
        }

        protected override string GetReturnValue(Declaration businessObject)
        {
            var mapper = new MapDeclarationGbIdentifierToXml();
            // The reply holds only the declaration's identifier mapped to XML, with an empty list
            // as the mapper's second argument.
            return mapper.MapBusinessObjectToXml(businessObject, new List<string>());
        }

        protected override string GetMappingClassName()
        {
            return m_TypeOfDeclarationToUpdate == DeclarationCategory.Import ? "mapping:\\Declaration\\Gb\\Import\\Update" : "mapping:\\Declaration\\Gb\\Export\\Update";
        }
	}
}
