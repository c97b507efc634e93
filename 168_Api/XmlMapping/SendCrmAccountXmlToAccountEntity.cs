namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Sequoia.Api.Properties;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
  
    using FensaFen.Persistence;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Maps from XML to to an account entity.
    /// </summary>
    internal class MapXmlToCrmAccount : IMapXmlToBusinessObject
    {
        /// <summary>
        /// Method to map the defined xml to the business object.
        /// </summary>
        /// <param name="xml">Xml to be mapped</param>
        /// <param name="persistenceManager">PersistenceManager holding cached versions of all entities, and provides queries against the database.</param>
        /// <param name="unityContainer">Container for dependancy injection</param>
        /// <param name="errors">List of errors</param>
        /// <returns>The business object built from the xml</returns>
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var xDocument = XDocument.Parse(xml);
            var shortCode = xDocument.Descendants().Where(element => element.Name.LocalName == "shortCode").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            if (string.IsNullOrEmpty(shortCode))
            {
                errors.Add(Resources.CrmAccountShortCodeMandatoryErrorMessage);
                return null;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(persistenceManager.GetEntity<Account>(AccountQueries.GetLiveAccountsByExactMatchShortCodeOrEori(shortCode))))
            {
                errors.Add(Resources.CrmAccountAlreadyExistsErrorMessage);
                return null;
            }

            var accountMapper = unityContainer.Resolve<IMapXmlToBusinessObject>("mapping:\\XmlToAccountMapper");

            var accountDetailsNode = xDocument.Descendants().Where(element => element.Name.LocalName == "accountDetails").DefaultIfEmpty(null).FirstOrDefault();

            if (accountDetailsNode == null)
            {
                errors.Add(Resources.AccountDetailsElementMissingErrorMessage);
                return null;
            }

            return accountMapper.MapXmlToBusinessObject(accountDetailsNode.ToString(), persistenceManager, unityContainer, errors);
        }
    }
}
