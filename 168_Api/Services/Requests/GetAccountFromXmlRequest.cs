/*
 * Fetches a single live account for an XML natural key through GetRecordFromRdbQueryBase, which
 * handles schema validation, running the query and mapping to XML. The account number is
 * preferred, and the short code is used only when the account number is missing or empty.
 */
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
  class GetAccountFromXmlRequest : GetRecordFromRdbQueryBase<Account>
  {
    public GetAccountFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
      : base(logger, injectionContainer)
    {
    }

    protected override string GetXsdFileName()
    {
      return "AccountIdentifier.xsd";
    }

    protected override string GetMappingClassName()
    {
      return "mapping:\\MapAccountToXml";
    }

    protected override RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request)
    {
      RdbQuery query;
      // By the time this runs, the base class has already validated NaturalKey against
      // AccountIdentifier.xsd.
      var xmlDoc = XDocument.Parse(request.NaturalKey);
      var accountNumber = GetElementValue(xmlDoc, "accountNumber");
      if (string.IsNullOrEmpty(accountNumber))
      {
        // If neither element is present, shortCode is null and is passed to the query unchanged.
        var shortCode = GetElementValue(xmlDoc, "shortCode");
        query = AccountQueries.GetLiveAccountsByShortCode(shortCode);
      }
      else
      {
        query = AccountQueries.GetLiveAccountsByAccountNumber(accountNumber);
      }
      return query;
    }

    private string GetElementValue(XDocument xDocument, string elementName)
    {
      // Matching on the local name ignores any namespace, and the first match in document order
      // wins. The result is null when no element matches, and an empty string for an empty
      // element.
      return xDocument.Descendants().Where(element => element.Name.LocalName == elementName).Select(element => element.Value).FirstOrDefault();
    }
  }
}
