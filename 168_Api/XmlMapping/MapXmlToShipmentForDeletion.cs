/*
 * Deletes a shipment named in an XML request, together with its job costing header, but only once
 * the shipment's own delete rules and the job costing service both allow it. The XML is parsed
 * first. The shipment is then found by shipmentReference or, when that is missing or empty, by
 * masterReference and houseReference. Each checked failure is added to the caller's errors list as
 * a message and signalled by a null return, and the shipment is returned only when no check
 * reported a problem.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using BusinessObjectModel;
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using Common = CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Properties;
    using FensaFen.Persistence;
    using Microsoft.Practices.Unity;
    using Server.Client.JobCostingService;

    public class MapXmlToShipmentForDeletion : IMapXmlToBusinessObject
    {
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer,
            List<string> errors)
        {
            var xDocument = ParseXml(xml, errors);
            if (xDocument == null)
            {
                return null;
            }

            // A null shipment means the lookup has already added its own not-found message, so
            // nothing more is added here.
            var shipment = LookupShipment(persistenceManager, xDocument, errors);
            if (shipment.IsBusinessObjectNull())
            {
                return null;
            }

            // ToArray runs CanDelete once, so the results can be tested again below without being
            // evaluated a second time.
            var validationResults = shipment.CanDelete().ToArray();
            if (validationResults.Any())
            {
                errors.AddRange(validationResults.Select(failedValidationResult => failedValidationResult.ErrorMessage));
            }

            // Validation failures do not stop the method here: the job costing check still runs,
            // so the caller gets both sets of messages in one response.
            var domainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
            var credential = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Identity.ICredential>();
            // The job costing client is given a credential carrying the logged-in user's ID, taken
            // from the shipment's persistence manager, before any call is made on it.
            credential.UserId = shipment.PersistenceManager.GetLoggedInUser().UserID;

            var client = unityContainer.Resolve<IJobCostingServiceClient>();
            client.Credential = credential;
            var shipmentIdentifier = domainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Shipment.IShipment>(shipment.ShipmentID);
            var jobCostingErrors = client.CanDeleteJobCostingHeader(shipmentIdentifier);
            if (jobCostingErrors != null && jobCostingErrors.Any())
            {
                errors.AddRange(jobCostingErrors);
            }

            // Nothing is deleted if either check reported errors, and a null result from the job
            // costing check counts as no errors.
            if (validationResults.Any() || (jobCostingErrors != null && jobCostingErrors.Any()))
            {
                return null;
            }

            // The job costing header is deleted before the shipment itself.
            client.DeleteJobCostingHeader(shipmentIdentifier);
            shipment.DeleteShipment();
            return shipment;
        }

        private Shipment LookupShipment(PersistenceManager persistenceManager, XDocument xDocument, List<string> errors)
        {
            // Elements are matched on local name only, anywhere in the document, so any namespace
            // is ignored. DefaultIfEmpty(null) gives null when no element matches, and only the
            // first match is used.
            var shipmentReference = (xDocument.Descendants().Where(element => element.Name.LocalName == "shipmentReference").
                Select(element => element.Value).DefaultIfEmpty(null)).FirstOrDefault();

            // A missing or empty reference falls back to the master/house lookup. A
            // whitespace-only reference is not treated as empty and is queried as given.
            if (string.IsNullOrEmpty(shipmentReference))
            {
                return LookupShipmentByConsignment(persistenceManager, xDocument, errors);
            }

            var shipment = persistenceManager.GetEntity<Shipment>(RdbLibrary.ShipmentQueries.GetShipmentByReference(shipmentReference));
            if (shipment.IsBusinessObjectNull())
            {
                errors.Add(string.Format(Resources.ShipmentRecordXDoesNotExistErrorMessage, shipmentReference));
                return null;
            }

            return shipment;
        }

        private Shipment LookupShipmentByConsignment(PersistenceManager persistenceManager, XDocument xDocument, List<string> errors)
        {
            string masterReference = (xDocument.Descendants().Where(element => element.Name.LocalName == "masterReference").Select(element => element.Value).
                DefaultIfEmpty(null)).FirstOrDefault();

            string houseReference = (xDocument.Descendants().Where(element => element.Name.LocalName == "houseReference").Select(element => element.Value).
                DefaultIfEmpty(null)).FirstOrDefault();

            // A missing or whitespace-only house reference becomes null, so for example "  " is
            // queried the same as an absent element. The master reference is passed on unchanged,
            // even when it is null.
            if (houseReference == null || string.IsNullOrEmpty(houseReference.Trim()))
            {
                houseReference = null;
            }

            var shipment = persistenceManager.GetEntity<Shipment>(RdbLibrary.ShipmentQueries.GetShipmentByMasterAndHouse(masterReference, houseReference));
            if (shipment.IsBusinessObjectNull())
            {
                errors.Add(string.Format(Resources.ShipmentRecordMasterXAndHouseYDoesNotExistErrorMessage, masterReference, houseReference));
                return null;
            }

            return shipment;
        }

        private XDocument ParseXml(string xml, List<string> errors)
        {
            XDocument parsedXmlDocument = null;
            // Any exception from parsing, such as malformed XML, becomes a message in errors and a
            // null return instead of propagating.
            try
            {
                parsedXmlDocument = XDocument.Parse(xml);
            }
            catch (Exception exception)
            {
                errors.Add(string.Format(Resources.FailedToParseXmlErrorMessage, exception.Message));
            }
            return parsedXmlDocument;
        }
    }
}
