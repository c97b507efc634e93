/*
 * Links or unlinks an air or road import job and an agent inventory record named in an XML
 * request. Every failure is reported as a message in the caller's error list, and the method then
 * returns null. Both public entry points keep the persistence manager and error list in fields,
 * parse the XML and copy eight named values into m_Parameters. They then look up exactly one job
 * and one inventory record before changing anything. Linking also adds the inventory consignment
 * task when it is missing, and copies the inventory's external reference onto the job for each
 * external reference type fetched from the job service that is flagged for it. Changes are made
 * only on entities of the passed manager; nothing here saves them.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class JobToAgentInventoryLinkManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Filled by GetParametersFromXml with Add and never cleared, so a second request on the
        /// same instance throws on the duplicate key; each instance can serve only one request.
        /// </summary>
        private readonly Dictionary<string, string> m_Parameters = new Dictionary<string, string>();
        private PersistenceManager m_PersistenceManager;
        /// <summary>
        /// The caller's list, set at the start of each entry point; every helper appends its
        /// messages here rather than throwing.
        /// </summary>
        private List<string> m_Errors;
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// Created from the factory on first use and reused for the life of the instance, so the
        /// job service is contacted only when external references are looked up.
        /// </summary>
        private IJobServiceClient JobServiceClient { get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); } }

        public JobToAgentInventoryLinkManager(IUnityContainer unityContainer)
        {
            m_ServiceClientFactory = unityContainer.Resolve<IServiceClientFactory>();
        }

        /// <summary>
        /// Returns the job when it is now linked, or was already linked to this record; otherwise
        /// adds an error and returns null.
        /// </summary>
        internal CYRETIXBusinessObject LinkJobToAgentInventory(string xml, PersistenceManager persistenceManager, List<string> errors)
        {
            m_PersistenceManager = persistenceManager;
            m_Errors = errors;

            // Parse Xml
            XDocument xDocument = ParseXml(xml);
            // Checks the list rather than xDocument, so an error already in the caller's list also
            // stops the request here.
            if (m_Errors.Count > 0) return null;

            // Get Parameters from XML
            if (!GetParametersFromXml(xDocument)) return null;

            // Get JobHeader from passed JobReference parameter
            JobHeader jobHeader = GetJobHeaderFromReference();
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader)) return null;

            // Get AgentInventory record from passed parameters
            AgentInventory agentInventory = GetAgentInventoryFromReference();
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory)) return null;

            // If agentInventory already linked to jobHeader, Do nothing
            if (jobHeader.AgentInventory == agentInventory) return jobHeader;
            
            // Bale out if jobHeader already linked to a different agentInventory
            if (!jobHeader.AgentInventory.IsNullEntity)
            {
                m_Errors.Add(string.Format(Resources.JobAlreadyAssociatedErrorMessage, jobHeader.JobReference));
                return null;
            }

            // Bale out if agentInventory already linked to a different JobHeader
            if (!agentInventory.JobHeader.IsNullEntity)
            {
                m_Errors.Add(Resources.InventoryRecordAlreadyAssociated);
                return null;
            }

            // Add Inventory Consignment Task to JobHeader if not already present
            if (!jobHeader.JobTaskStatuses.Select(x => x.JobTask.TaskKey).ToList().Any(x => x.Contains("jobTask://imports.air.inventoryConsignment")))
            {
                jobHeader.AddTask("jobTask://imports.air.inventoryConsignment");
                // When the task is added, a JobTaskStatus for the job and a
                // JobTaskStatusAgentInventory tying it to the record are created in the manager as
                // well; if the task already existed, none of these are created.
                var jobTaskStatusAgentInventory = m_PersistenceManager.CreateEntity<JobTaskStatusAgentInventory>();
                jobTaskStatusAgentInventory.AgentInventory = agentInventory;
                var jobTaskStatus = m_PersistenceManager.CreateEntity<JobTaskStatus>();
                jobTaskStatus.JobHeader = jobHeader;
                jobTaskStatusAgentInventory.JobTaskStatus = jobTaskStatus;
            }
            // Associate the agentInventory record with the jobHeader
            jobHeader.AgentInventory = agentInventory;

            // Runs after the link is set because it reads the inventory through
            // jobHeader.AgentInventory.
            UpdateExternalJobReferenceFromQuanebexRecord(jobHeader);

            return jobHeader;
        }

        /// <summary>
        /// Stops without adding an error when there is no ErtsInventory, when it has no
        /// ExternalReference, or when no reference type has MapExternalReferenceOnInventoryLink
        /// set.
        /// </summary>
        private void UpdateExternalJobReferenceFromQuanebexRecord(JobHeader jobHeader)
        {
            // Check that link to ErtsInventory is available
            if(BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory.ErtsInventory)) return;

            // Check that Erts Inventory has an ExternalReference
            if (string.IsNullOrEmpty(jobHeader.AgentInventory.ErtsInventory.ExternalReference)) return;

            // Check that there are External Job Reference Types configured as of interest
            List<IExternalJobReferenceType> externalJobReferenceTypesOfInterest = JobServiceClient.GetAllExternalJobReferences().Where(x => x.MapExternalReferenceOnInventoryLink).ToList();
            if (!externalJobReferenceTypesOfInterest.Any()) return;

            // Check whether or not we need to make changes
            AddNewExternalReferences(jobHeader, externalJobReferenceTypesOfInterest);
        }

        /// <summary>
        /// Adds one job reference per type, each carrying the same ErtsInventory ExternalReference;
        /// for types A and B and reference X1 the job gains A/X1 and B/X1. References the job
        /// already has are not checked.
        /// </summary>
        private void AddNewExternalReferences(JobHeader jobHeader, IList<IExternalJobReferenceType> externalJobReferenceTypesOfInterest)
        {
            foreach (IExternalJobReferenceType externalJobReferenceType in externalJobReferenceTypesOfInterest)
            {
                JobReference externalReference = jobHeader.AddExternalJobReference();
                externalReference.Code = externalJobReferenceType.Code;
                externalReference.ReferenceNumber = jobHeader.AgentInventory.ErtsInventory.ExternalReference;
                externalReference.JobHeaderID = jobHeader.JobHeaderID;
                externalReference.JobReferenceTypeID = externalJobReferenceType.Id;
            }
        }

        /// <summary>
        /// Requires the job to be linked to exactly this record, then reopens the record's job task
        /// status if it has one and returns the job; jobHeader.AgentInventory itself is not changed
        /// here.
        /// </summary>
        internal CYRETIXBusinessObject UnlinkJobFromAgentInventory(string xml, PersistenceManager persistenceManager, List<string> errors)
        {
            m_PersistenceManager = persistenceManager;
            m_Errors = errors;

            // Parse Xml
            XDocument xDocument = ParseXml(xml);
            if (m_Errors.Count > 0) return null;

            // Get Parameters from XML
            if (!GetParametersFromXml(xDocument)) return null;

            // Get JobHeader from passed JobReference parameter
            JobHeader jobHeader = GetJobHeaderFromReference();
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader)) return null;

            // Get AgentInventory record from passed parameters
            AgentInventory agentInventory = GetAgentInventoryFromReference();
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory)) return null;

            // Bale out if agentInventory not already linked to jobHeader
            if (jobHeader.AgentInventory != agentInventory)
            {
                m_Errors.Add(string.Format("Job {0} not associated to inventory record", jobHeader.JobReference));
                return null;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobTaskStatus))
            {
                jobHeader.IncompleteTask(agentInventory.JobTaskStatus);
            }
            return jobHeader;
        }

        /// <summary>
        /// Missing keys leave their variable null, so absent house and split numbers reach the
        /// query as null. Zero matches and several matches both fail, with all seven values in the
        /// message.
        /// </summary>
        private AgentInventory GetAgentInventoryFromReference()
        {
            // Extract data from parameters
            m_Parameters.TryGetValue("shed", out string shedCode);
            m_Parameters.TryGetValue("arrivalPort", out string arrivalPortCode);
            m_Parameters.TryGetValue("masterAirwayBillPrefix", out string masterAirwayBillPrefix);
            m_Parameters.TryGetValue("masterAirwayBillNumber", out string masterAirwayBillNumber);
            m_Parameters.TryGetValue("houseAirwayBillNumber", out string houseAirwayBillNumber);
            m_Parameters.TryGetValue("splitReferenceNumber", out string splitReferenceNumber);
            m_Parameters.TryGetValue("nominatedAgent", out string nominatedAgentAccountCode);

            RdbQuery query = AgentInventoryQueries.GetAgentInventory(nominatedAgentAccountCode, shedCode, arrivalPortCode, masterAirwayBillPrefix, masterAirwayBillNumber, houseAirwayBillNumber, splitReferenceNumber);
            EntityList<AgentInventory> result = m_PersistenceManager.GetEntities<AgentInventory>(query);

            if (result.Count != 1)
            {
                m_Errors.Add(string.Format(Resources.UnableToLinkInventoryRecordErrorMessage,
                                           nominatedAgentAccountCode, shedCode, arrivalPortCode,
                                           masterAirwayBillPrefix, masterAirwayBillNumber, houseAirwayBillNumber,
                                           splitReferenceNumber)
                    );
                return null;
            }
            return result[0];
        }

        /// <summary>
        /// Zero jobs or several jobs with the reference fail with the same message; a single match
        /// must also be of the air import or road import type.
        /// </summary>
        private JobHeader GetJobHeaderFromReference()
        {
            // Extract JobReference from parameters
            m_Parameters.TryGetValue("jobReference", out string jobReference);

            RdbQuery query = JobHeaderQueries.GetJobByReference(jobReference);
            EntityList<JobHeader> result = m_PersistenceManager.GetEntities<JobHeader>(query);

            if (result.Count != 1)
            {
                m_Errors.Add(string.Format(Resources.NoJobLocatedErrorMessage, jobReference));
                return null;
            }
            // Compares against the two job type rows fetched through the same manager.
            if (result[0].JobType != JobTypeDataRow.AirImport(m_PersistenceManager) && result[0].JobType != JobTypeDataRow.RoadImport(m_PersistenceManager))
            {
                m_Errors.Add(string.Format(Resources.JobNotAirImportErrorMessage, jobReference));
                return null;
            }
            return result[0];
        }

        /// <summary>
        /// Stops at the first missing mandatory value, so only that one is reported; values read
        /// before it stay in m_Parameters. House and split numbers may be absent.
        /// </summary>
        private bool GetParametersFromXml(XDocument xDocument)
        {
            if (!GetParameterFromXml(xDocument, "jobReference", true)) return false;
            if (!GetParameterFromXml(xDocument, "shed", true)) return false;
            if (!GetParameterFromXml(xDocument, "arrivalPort", true)) return false;
            if (!GetParameterFromXml(xDocument, "masterAirwayBillPrefix", true)) return false;
            if (!GetParameterFromXml(xDocument, "masterAirwayBillNumber", true)) return false;
            if (!GetParameterFromXml(xDocument, "houseAirwayBillNumber", false)) return false;
            if (!GetParameterFromXml(xDocument, "splitReferenceNumber", false)) return false;
            if (!GetParameterFromXml(xDocument, "nominatedAgent", true)) return false;

            return true;
        }

        /// <summary>
        /// Takes the first element anywhere in the document whose local name matches, ignoring
        /// namespace; its Value joins all text inside it, and with no match the value is null. When
        /// validate is set, a null or empty value fails and nothing is stored; otherwise the value
        /// is stored even if null.
        /// </summary>
        private bool GetParameterFromXml(XDocument xDocument, string parameterName, bool validate)
        {
            string parameterValue = xDocument.Descendants().
                                              Where(element => element.Name.LocalName == parameterName).
                                              Select(element => element.Value).
                                              DefaultIfEmpty(null).
                                              FirstOrDefault();

            if (validate && string.IsNullOrEmpty(parameterValue))
            {
                m_Errors.Add(string.Format(Resources.MissingValueErrorMessage, parameterName));
                return false;
            }

            m_Parameters.Add(parameterName, parameterValue);
            return true;
        }

        private XDocument ParseXml(string xml)
        {
            XDocument xDocument = null;
            try
            {
                // A DTD makes the reader throw, and the catch below handles it; with no resolver
                // nothing external is fetched, and whitespace-only text nodes are dropped.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
                using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
                {
                    xDocument = XDocument.Load(reader);
                }
            }
            catch (Exception exception)
            {
                // Null or malformed xml also ends up here; the message is added and null is
                // returned.
                m_Errors.Add(string.Format(Resources.FailedToParseXmlErrorMessage, exception.Message));
            }
            return xDocument;
        }
    }
}
