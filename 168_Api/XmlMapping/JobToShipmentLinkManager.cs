/*
 * Links a job to a shipment, or unlinks it, from an XML request. Each operation parses the text
 * and finds the job by its jobReference element. It then finds the shipment by shipmentReference
 * or, failing that, by master and house references. Business checks run before the job's Shipment
 * is changed. Every failing step appends a message to the caller's errors list and returns null,
 * so each null result comes with at least one added message. Elements are matched by local name at
 * any depth, so namespaces and nesting don't matter.
 */
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class JobToShipmentLinkManager
    {
        internal CYRETIXBusinessObject LinkJobToShipment(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var xDocument = ParseXml(xml, errors);
            if (xDocument == null)
            {
                return null;
            }

            var jobHeader = LookupJob(persistenceManager, xDocument, errors);
            if (jobHeader.IsBusinessObjectNull())
            {
                return null;
            }

            var shipment = LookupShipment(persistenceManager, xDocument, errors);
            if (shipment.IsBusinessObjectNull())
            {
                return null;
            }

            // A job that already points at this shipment is returned at once, before
            // CanAddShipment runs, so repeating the same link request succeeds and adds no errors.
            if (jobHeader.Shipment == shipment)
            {
                return jobHeader; // already linked to this shipment
            }

            // ToArray runs the validation once, so Any and Select below don't enumerate it twice.
            // Any failed result blocks the link, and each failure's message is copied into errors.
            var shipmentValidationResults = jobHeader.CanAddShipment().ToArray();
            if (shipmentValidationResults.Any())
            {
                errors.AddRange(shipmentValidationResults.Select(failedValidationResult => failedValidationResult.ErrorMessage));
                return null;
            }

            // This runs only after validation passes, so a job that fails CanAddShipment reports
            // those messages and not a type mismatch as well.
            if (!JobTypeMatchesShipmentType(jobHeader, shipment, errors))
            {
                return null;
            }

            // The change is made on the loaded job object, and this method makes no save call.
            jobHeader.Shipment = shipment;

            return jobHeader;
        }

        /// <summary>
        /// Reverses LinkJobToShipment. The shipment named in the XML must be the one the job holds
        /// now; otherwise an error is added and no link is cleared.
        /// </summary>
        internal CYRETIXBusinessObject UnlinkJobFromShipment(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var xDocument = ParseXml(xml, errors);
            if (xDocument == null)
            {
                return null;
            }

            var jobHeader = LookupJob(persistenceManager, xDocument, errors);
            if (jobHeader.IsBusinessObjectNull())
            {
                return null;
            }

            var shipment = LookupShipment(persistenceManager, xDocument, errors);
            if (shipment.IsBusinessObjectNull())
            {
                return null;
            }

            if (jobHeader.Shipment != shipment)
            {
                errors.Add(Resources.JobNotAssociatedWithThisShipmentErrorMessage);
                return null;
            }

            // As in linking, every failed CanRemoveShipment result becomes an error message, and
            // the job is left unchanged because RemoveShipment is not reached.
            var shipmentValidationResults = jobHeader.CanRemoveShipment().ToArray();
            if (shipmentValidationResults.Any())
            {
                errors.AddRange(shipmentValidationResults.Select(failedValidationResult => failedValidationResult.ErrorMessage));
                return null;
            }

            jobHeader.RemoveShipment();

            return jobHeader;
        }

        /// <summary>
        /// Accepts five pairs, each a job type with the shipment type of the same name: air export,
        /// ocean export, ocean import, road export and road import. Any other pairing adds the
        /// incompatibility message and returns false.
        /// </summary>
        private bool JobTypeMatchesShipmentType(JobHeader jobHeader, Shipment shipment, List<string> errors)
        {
            var persistenceManager = jobHeader.PersistenceManager;
            if (jobHeader.JobType == JobTypeDataRow.AirExport(persistenceManager) &&
                shipment.ShipmentType == ShipmentTypeDataRow.AirExport(persistenceManager))
            {
                return true;
            }
            // && binds tighter than ||, so each of the two conditions is a complete job/shipment
            // pair, never a mix of the two.
            if (jobHeader.JobType == JobTypeDataRow.OceanExport(persistenceManager) &&
                shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(persistenceManager) ||
                jobHeader.JobType == JobTypeDataRow.OceanImport(persistenceManager) &&
                shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(persistenceManager))
            {
                return true;
            }
            if (jobHeader.JobType == JobTypeDataRow.RoadExport(persistenceManager) &&
                shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(persistenceManager) ||
                jobHeader.JobType == JobTypeDataRow.RoadImport(persistenceManager) &&
                shipment.ShipmentType == ShipmentTypeDataRow.RoadImport(persistenceManager))
            {
                return true;
            }

            errors.Add(Resources.JobTypeAndShipmentTypeIncompatibleErrorMessage);
            return false;
        }

        private JobHeader LookupJob(PersistenceManager persistenceManager, XDocument xDocument, List<string> errors)
        {
            // Takes the value of the first element named jobReference. With none, null goes to the
            // query, and the not-found message formats the reference as empty.
            var jobHeaderRecordX = xDocument.Descendants().Where(element => element.Name.LocalName == "jobReference").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            var jobHeader = persistenceManager.GetEntity<JobHeader>(RdbLibrary.JobHeaderQueries.GetJobByReference(jobHeaderRecordX));
            if (jobHeader.IsBusinessObjectNull())
            {
                errors.Add(string.Format(Resources.JobHeaderRecordXDoesNotExistErrorMessage, jobHeaderRecordX));
                return null;
            }
            return jobHeader;
        }

        private Shipment LookupShipment(PersistenceManager persistenceManager, XDocument xDocument, List<string> errors)
        {
            var shipmentRecordX = xDocument.Descendants().Where(element => element.Name.LocalName == "shipmentReference").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            // A missing or empty shipmentReference switches to the master/house lookup. For
            // example, <shipmentReference/> has an empty string as its value. The fallback then
            // adds its own error, not the reference error.
            if (String.IsNullOrEmpty(shipmentRecordX))
            {
                //Fallback to Master and Hosue if shiment reference could not be found
                return LookupShipmentByConsignment(persistenceManager, xDocument, errors);
            }

            var shipment = persistenceManager.GetEntity<Shipment>(RdbLibrary.ShipmentQueries.GetShipmentByReference(shipmentRecordX));
            if (shipment.IsBusinessObjectNull())
            {
                errors.Add(string.Format(Resources.ShipmentRecordXDoesNotExistErrorMessage, shipmentRecordX));
                return null;
            }
            return shipment;
        }

        private Shipment LookupShipmentByConsignment(PersistenceManager persistenceManager, XDocument xDocument, List<string> errors)
        {
            var shipmentRecordMaster = xDocument.Descendants().Where(element => element.Name.LocalName == "masterReference").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            var shipmentRecordHouse = xDocument.Descendants().Where(element => element.Name.LocalName == "houseReference").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            // A house reference of only whitespace, such as "  ", becomes null before the query.
            // The master reference is passed as read, without trimming.
            if (shipmentRecordHouse != null && String.IsNullOrEmpty(shipmentRecordHouse.Trim()))
                shipmentRecordHouse = null;

            var shipment = persistenceManager.GetEntity<Shipment>(RdbLibrary.ShipmentQueries.GetShipmentByMasterAndHouse(shipmentRecordMaster, shipmentRecordHouse));
            if (shipment.IsBusinessObjectNull())
            {
                errors.Add(string.Format(Resources.ShipmentRecordMasterXAndHouseYDoesNotExistErrorMessage, shipmentRecordMaster, shipmentRecordHouse));
                return null;
            }
            return shipment;
        }

        private XDocument ParseXml(string xml, List<string> errors)
        {
            // Any exception from XDocument.Parse, including one for null or malformed text,
            // becomes an error message. Callers test for the null return that remains.
            XDocument xDocument = null;
            try
            {
                xDocument = XDocument.Parse(xml);
            }
            catch (Exception ex)
            {
                errors.Add(string.Format(Resources.FailedToParseXmlErrorMessage, ex.Message));
            }
            return xDocument;
        }
    }
}
