/*
 * Plugs declaration amendment into the shared save-from-XML pipeline of SaveObjectFromXmlBase. The
 * category given to the constructor selects both the schema and the mapping key. GetReturnValue
 * turns the resulting Declaration into identifier XML.
 */
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
  class AmendAcceptedDeclarationFromXmlRequest : SaveObjectFromXmlBase<Declaration>
  {
    private readonly DeclarationCategory m_TypeOfDeclarationToUpdate;

    public AmendAcceptedDeclarationFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer, DeclarationCategory typeOfDeclarationToUpdate)
          : base(logger, injectionContainer)
    {
      m_TypeOfDeclarationToUpdate = typeOfDeclarationToUpdate;
    }

    protected override string GetXsdFileName()
    {
      // Only Import picks the import schema; every other category, not just Export, falls back to
      // the export schema.
      return m_TypeOfDeclarationToUpdate != DeclarationCategory.Import ? "DeclarationGbExport.xsd" : "DeclarationGbImport.xsd";
    }

    protected override string GetReturnValue(Declaration businessObject)
    {
      // A new error list is passed in and never read, so mapping errors raised here do not reach
      // the response.
      return new MapDeclarationGbIdentifierToXml().MapBusinessObjectToXml(businessObject, new List<string>());
    }

    protected override string GetMappingClassName()
    {
      // This key selects the mapping and follows the same Import-versus-everything-else rule as
      // the schema choice.
      return m_TypeOfDeclarationToUpdate != DeclarationCategory.Import ? "mapping:\\Declaration\\Gb\\Export\\Amend" : "mapping:\\Declaration\\Gb\\Import\\Amend";
    }
  }
}
