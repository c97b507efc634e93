using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToCrmAccountForUpdate : IMapXmlToBusinessObject
    {
        #region IMapXmlToBusinessObject implementation

        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var doc = XDocument.Parse(xml);

            string crmAccountShortCode = (from element in doc.Descendants()
                                          where element.Name.LocalName == "shortCode"
                                          select element.Value).DefaultIfEmpty(null).FirstOrDefault();
            
            if (string.IsNullOrEmpty(crmAccountShortCode))
            {
                errors.Add(Properties.Resources.CrmAccountShortCodeMandatoryErrorMessage);
                return null;
            }

            // just run the query here to get hold of the CRM account by shortCode and/or Eori
            // at this point we don't need them for anything but simply to validate that a CRM account with such shortcode exists in our system
            var crmAccount = persistenceManager.GetEntity<Account>(AccountQueries.GetLiveAccountsByExactMatchShortCodeOrEori(crmAccountShortCode));

            if (BusinessObjectFunctions.IsBusinessObjectNull(crmAccount))
            {
                errors.Add(Properties.Resources.CrmAccountDoesNotExistErrorMessage);
                return null;
            }

            // create an instance of IMapXmlToBusinessObject for the CRM account to be updated
            var mapXmlToAccount = unityContainer.Resolve<IMapXmlToBusinessObject>("mapping:\\XmlToAccountMapper");

            // the xml for the crm account contains the node <accountDetails> that contains details of the account as opposed to request XML node <accounts> to all work with a list of account objects
            var accountDetailsNode = (from element in doc.Descendants()
                                      where element.Name.LocalName == "accountDetails"
                                      select element).DefaultIfEmpty(null).FirstOrDefault();

            if (accountDetailsNode == null)
            {
                errors.Add(Properties.Resources.AccountDetailsElementMissingErrorMessage);
                return null;
            }
            
            // now map the 'accountDetails' node where all 'account' related details are defined
            return mapXmlToAccount.MapXmlToBusinessObject(accountDetailsNode.ToString(), persistenceManager, unityContainer, errors);
        }

        #endregion
    }
}
