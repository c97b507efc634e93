using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using CYRETIXCon = CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// Maps data from an XML string to a job header business object.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1121:UseBuiltInTypeAlias", Justification = "We do not want to use literal strings in switch statements as this is more readable.")]
    [ExcludeFromCodeCoverage]
    internal class MapXmlToJobHeader
    {
        /// <summary>
        /// The <see cref="PersistenceManager"/> to use for querying the data source.
        /// </summary>
        private PersistenceManager m_PersistenceManager;

        /// <summary>
        /// The collection of errors to display to the user.
        /// </summary>
        private List<string> m_Errors;

        /// <summary>
        /// The instance of Unity used to resolve different mappings.
        /// </summary>
        private IUnityContainer m_UnityContainer;

        /// <summary>
        /// Maps the XML to an <see cref="CYRETIXBusinessObject"/>, using the supplied persistence manager and collecting errors
        /// as required.
        /// </summary>
        /// <param name="xml">The XML to map to an <see cref="CYRETIXBusinessObject"/>.</param>
        /// <param name="persistenceManager">The <see cref="PersistenceManager"/> to use to map the data.</param>
        /// <param name="unityContainer">The <see cref="IUnityContainer"/> to use to resolve mappings.</param>
        /// <param name="errors">A collection of errors to populate with failure messages, if any are incurred.</param>
        /// <param name="mappingType">The <see cref="ApiMappingType"/> to run, which determines whether to create a new job header
        /// or amend the one in the xml string.</param>
        /// <returns>The <see cref="CYRETIXBusinessObject"/> that represents the data supplied, or null if there was an
        /// issue and the errors collection does not provide any elements.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "We need to reference a lot of the different XML elements to map from, and create new objects mapped from the appropriate xml elements. It is based on the complexity of the XML structure.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "We need to navigate a lot of the complexity of the xml structure to properly populate objects.")]
        internal CYRETIXBusinessObject MapXmlToBusinessObject(
            string xml,
            PersistenceManager persistenceManager,
            IUnityContainer unityContainer,
            List<string> errors,
            ApiMappingType mappingType)
        {
            m_PersistenceManager = persistenceManager;
            m_UnityContainer = unityContainer;
            m_Errors = errors;
            var xDocument = ParseXml(xml);
            if (xDocument == null)
            {
                // As the ParseXml method populates the errors collection, there is no need to do it again
                return null;
            }

            string jobReference = xDocument.Descendants().Where(element => element.Name.LocalName == "jobReference")
                                           .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            JobHeader jobHeader = mappingType == ApiMappingType.Create
                                      ? CreateNewJobHeader(xDocument, jobReference)
                                      : AmendJobHeader(xDocument, jobReference);

            if (jobHeader.IsBusinessObjectNull())
            {
                return null;
            }

            var validationResults = jobHeader.ValidateThis(FailedValidationType.Error).ToList();
            if (!validationResults.Any())
            {
                return jobHeader;
            }

            foreach (IFailedValidationResult validationResult in validationResults)
            {
                m_Errors.Add(validationResult.ErrorMessage);
            }

            return null;
        }

        /// <summary>
        /// Fetches the job header with the matching job reference.
        /// </summary>
        /// <param name="jobReference">The job reference to fetch a job header against.</param>
        /// <returns>The <see cref="CYRETIX.Sequoia.BusinessObjectModel.JobHeader"/> that matches the job reference, or a null entity
        /// if no matches were found.</returns>
        private JobHeader FetchJobHeaderByReference(string jobReference)
        {
            return m_PersistenceManager.GetEntity<JobHeader>(
                new RdbQuery(typeof(JobHeader), JobHeaderDataRow.JobReferenceEntityColumn, EntityQueryOp.EQ, jobReference));
        }

        /// <summary>
        /// Amends an existing job header with the XML passed.
        /// </summary>
        /// <param name="xDocument">The source of the job header information.</param>
        /// <param name="jobReference">The job reference to fetch the existing job header against.</param>
        /// <returns>Returns the <see cref="JobHeader"/> business entity, or null if any issues were encountered.</returns>
        private JobHeader AmendJobHeader(XDocument xDocument, string jobReference)
        {
            JobHeader jobHeader = FetchJobHeaderByReference(jobReference);
            if (jobHeader == null || jobHeader.IsNullEntity)
            {
                m_Errors.Add("Unable to find job to update from the reference provided.");
            }
            else
            {
                ValidateJobType(xDocument, jobHeader);
            }

            if (m_Errors.Count > 0)
            {
                return null;
            }

            SetProperties(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return null;
            }

            return jobHeader;
        }

        /// <summary>
        /// Validates whether the XML document breaches any business validation rules based on the job type.
        /// </summary>
        /// <param name="xDocument">The xml describing how to update the job header.</param>
        /// <param name="existingJobHeader">The job header to amend.</param>
        private void ValidateJobType(XDocument xDocument, JobHeader existingJobHeader)
        {
            string requestedJobType = xDocument.Descendants().Where(element => element.Name.LocalName == "jobType")
                                               .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            var jobType = GetJobType(requestedJobType);
            if (jobType == null)
            {
                return;
            }

            if (jobType == existingJobHeader.JobType)
            {
                // Business rule: the job type already on the job header and the one in the xml element must be the same.
                return;
            }

            m_Errors.Add(string.Format(Resources.MismatchedJobTypeErrorMessage, jobType.Description));
        }

        /// <summary>
        /// Creates a new job header from the information in the supplied XDocument, setting all appropriate
        /// object properties.
        /// </summary>
        /// <param name="xDocument">The xml to get the job header information from.</param>
        /// <param name="jobReference">The job reference as supplied in the xml.</param>
        /// <returns>Returns the <see cref="JobHeader"/> business entity, or null if any issues were encountered.</returns>
        private JobHeader CreateNewJobHeader(XDocument xDocument, string jobReference)
        {
            string requestedJobType = xDocument.Descendants().Where(element => element.Name.LocalName == "jobType")
                                               .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            var jobType = GetJobType(requestedJobType);
            if (jobType == null)
            {
                return null;
            }

            JobHeader jobHeader = JobHeader.Create(m_PersistenceManager);

            if (!String.IsNullOrEmpty(jobReference))
            {
                if (FetchJobHeaderByReference(jobReference).IsBusinessObjectNull())
                {
                    jobHeader.JobReference = jobReference;
                }
                else
                {
                    m_Errors.Add("Job Reference is not unique.");
                }           
            }

            if (m_Errors.Count == 0)
            {
                jobHeader.JobType = jobType;
                SetProperties(xDocument, jobHeader);                
            }

            if (m_Errors.Count == 0)
            {
                var defaulter = m_UnityContainer.Resolve<IJobTaskDefaulter>(jobHeader.JobType.BuilderKey);
                if (defaulter != null)
                {
                    defaulter.AddTasks(jobHeader);
                }
            }

            if (m_Errors.Count != 0)
            {
                return null;
            }

            return jobHeader;
        }

        /// <summary>
        /// Sets the job header properties.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header.</param>
        /// <param name="jobHeader">The job header to populate.</param>
        private void SetProperties(XDocument xDocument, JobHeader jobHeader)
        {
            SetCustomer(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return;
            }

            SetConsignor(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return;
            }

            SetConsignee(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return;
            }

            SetValidatingCommunityTransit(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return;
            }

            SetValidatingOrigin(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return;
            }

            SetValidatingDestination(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return;
            }

            SetCurrency(xDocument, jobHeader);
            if (m_Errors.Count > 0)
            {
                return;
            }

            string packages = GetElementValue(xDocument, "packages");
            if (!String.IsNullOrEmpty(packages))
            {
                try
                {
                    jobHeader.Packages = Convert.ToInt32(packages);
                }
                catch (FormatException formatException)
                {
                    m_Errors.Add(string.Format(Resources.ErrorSettingPackagesMessage, formatException.Message));
                    return;
                }
            }

            string grossWeight = GetElementValue(xDocument, "grossWeight");
            if (!String.IsNullOrEmpty(grossWeight))
            {
                try
                {
                    jobHeader.GrossWeight = Convert.ToDouble(grossWeight, CultureInfo.InvariantCulture);
                }
                catch (FormatException formatException)
                {
                    m_Errors.Add(string.Format(Resources.ErrorSettingGrossWeightMessage, formatException.Message));
                    return;
                }
            }

            string freightCharges = GetElementValue(xDocument, "freightCharges");
            if (!String.IsNullOrEmpty(freightCharges))
            {
                try
                {
                    jobHeader.FreightCharges = Convert.ToDecimal(freightCharges, CultureInfo.InvariantCulture);
                }
                catch (FormatException formatException)
                {
                    m_Errors.Add(string.Format(Resources.ErrorSettingJobHeaderFreightChargesMessage, formatException.Message));
                    return;
                }
            }

            string transportCosts = GetElementValue(xDocument, "transportCosts");
            if (!String.IsNullOrEmpty(transportCosts))
            {
                try
                {
                    jobHeader.TransportCosts = Convert.ToDecimal(transportCosts, CultureInfo.InvariantCulture);
                }
                catch (FormatException formatException)
                {
                    m_Errors.Add(string.Format(Resources.ErrorSettingJobHeaderTransportCostsMessage, formatException.Message));
                    return;
                }
            }

            jobHeader.GoodsDescription = GetElementValue(xDocument, "goodsDescription");
            jobHeader.UniqueConsignmentReference = GetElementValue(xDocument, "uniqueConsignmentReference");
            jobHeader.ModifiedOn = DateTime.Now;
            jobHeader.ModifiedBy = jobHeader.PersistenceManager.GetLoggedInUser().UserID;
            LinkToExternalReferences(xDocument, jobHeader);
        }

        /// <summary>
        /// Links external references to the job header.
        /// </summary>
        /// <param name="xDocument">The XML describing the job header.</param>
        /// <param name="jobHeader">The job header to link to.</param>
        private void LinkToExternalReferences(XDocument xDocument, JobHeader jobHeader)
        {
            foreach (XElement referenceElement in xDocument.Descendants().Where(element => element.Name.LocalName == "externalJobReference"))
            {
                LinkToExternalReference(referenceElement, jobHeader);
            }
        }

        /// <summary>
        /// Links the job header to a specific reference.
        /// </summary>
        /// <param name="referenceElement">The element to link to.</param>
        /// <param name="jobHeader">The job header.</param>
        private void LinkToExternalReference(XElement referenceElement, JobHeader jobHeader)
        {
            var referenceTypeCode = referenceElement.Descendants().Where(element => element.Name.LocalName == "referenceTypeCode")
                                                .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            var externalReference = referenceElement.Descendants().Where(element => element.Name.LocalName == "referenceNumber")
                                                    .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            if (string.IsNullOrEmpty(referenceTypeCode) || string.IsNullOrEmpty(externalReference))
            {
                m_Errors.Add(Resources.ExternalJobReferenceDataMandatory);
                return;
            }

            var referenceType = m_PersistenceManager.GetEntity<JobReferenceType>(
                RdbLibrary.JobReferenceTypeQueries.GetJobReferenceTypeByCode(referenceTypeCode));

            if (referenceType.IsBusinessObjectNull())
            {
                m_Errors.Add(string.Format(Resources.JobReferenceTypeCodeNotRecognisedErrorMessage, referenceTypeCode));
                return;              
            }

            if (jobHeader.JobReferences
                .Where(link => link.JobReferenceType == referenceType && link.ReferenceNumber == externalReference)
                .Any())
            {
                return;
            }

            JobReference jobReference = jobHeader.AddExternalJobReference();
            jobReference.JobReferenceType = referenceType;
            jobReference.ReferenceNumber = externalReference;
        }

        /// <summary>
        /// Sets the job header currency.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header currency.</param>
        /// <param name="jobHeader">The job header.</param>
        private void SetCurrency(XDocument xDocument, JobHeader jobHeader)
        {
            string requestedCurrency =
                xDocument.Descendants()
                .Where(element => element.Name.LocalName == "currency")
                .Select(element => element.Value)
                .DefaultIfEmpty(null)
                .FirstOrDefault();

            if (String.IsNullOrEmpty(requestedCurrency))
            {
                return;
            }

            var currency = m_PersistenceManager.GetEntity<Currency>(RdbLibrary.CurrencyQueries.GetCurrencyFromCode(requestedCurrency));
            if (currency.IsBusinessObjectNull())
            {
                m_Errors.Add(string.Format(Resources.CurrencyCodeNotValidMessage, requestedCurrency));
                return;
            }

            jobHeader.Currency = currency;
        }

        /// <summary>
        /// Sets the job header destination.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header destination.</param>
        /// <param name="jobHeader">The job header.</param>
        private void SetValidatingDestination(XDocument xDocument, JobHeader jobHeader)
        {
            UnLocation requestedValidatingDestination = GetUnLocationFromXDocument(xDocument, jobHeader.JobType, "destination");

            try
            {
                jobHeader.Destination = requestedValidatingDestination;
            }
            catch (InvalidOperationException invalidOperationException)
            {
                m_Errors.Add(string.Format(Resources.ErrorSettingJobHeaderDestinationMessage, invalidOperationException.Message));
            }
        }

        /// <summary>
        /// Sets the job header origin.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header origin.</param>
        /// <param name="jobHeader">The job header.</param>
        private void SetValidatingOrigin(XDocument xDocument, JobHeader jobHeader)
        {
            UnLocation requestedValidatingOrigin = GetUnLocationFromXDocument(xDocument, jobHeader.JobType, "origin");

            try
            {
                jobHeader.Origin = requestedValidatingOrigin;
            }
            catch (InvalidOperationException invalidOperationException)
            {
                m_Errors.Add(string.Format(Resources.ErrorSettingJobHeaderOriginMessage, invalidOperationException.Message));
            }
        }

        /// <summary>
        /// Gets an <see cref="UnLocation"/> object from the supplied xml, based on the supplied job type and whether origin or 
        /// destination data is required.
        /// </summary>
        /// <param name="xDocument">The xml to get the validating information from.</param>
        /// <param name="jobType">The job type, which determines where to look for the required information.</param>
        /// <param name="portType">Whether we are looking for origin or destination information.</param>
        /// <returns>Returns an <see cref="UnLocation"/> object, or null if one could not be resolved.</returns>
        private UnLocation GetUnLocationFromXDocument(XDocument xDocument, JobType jobType, string portType)
        {
            XElement portElement = xDocument.Descendants().Where(element => element.Name.LocalName == string.Format("{0}Port", portType))
                                            .DefaultIfEmpty(null).FirstOrDefault();

            if (portElement == null)
            {
                return null;
            }

            if (jobType == JobTypeDataRow.AirExport(m_PersistenceManager) || jobType == JobTypeDataRow.AirImport(m_PersistenceManager))
            {
                return GetIataPortCode(portElement, portType);
            }

            if (jobType == JobTypeDataRow.OceanExport(m_PersistenceManager) || jobType == JobTypeDataRow.OceanImport(m_PersistenceManager))
            {
                return GetOceanPortCode(portElement, portType);
            }

            var iataPortCode = GetPortValueFromPortElement(portElement, "iataPortCode");
            if (!String.IsNullOrEmpty(iataPortCode))
            {
                return GetUnLocation(RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(iataPortCode), iataPortCode, portType);
            }

            var oceanPortCode = GetPortValueFromPortElement(portElement, "oceanPortCode");
            if (!String.IsNullOrEmpty(oceanPortCode))
            {
                return GetUnLocation(RdbLibrary.UnLocationQueries.GetUnLocationsByUnLocationCode(oceanPortCode), oceanPortCode, portType);
            }

            return null;
        }

        /// <summary>
        /// Gets an <see cref="UnLocation"/> by querying the database for the supplied ocean port code.
        /// </summary>
        /// <param name="portElement">The xml element containing the port information.</param>
        /// <param name="portType">Determines whether to get the origin or destination information.</param>
        /// <returns>Returns an <see cref="UnLocation"/> object, or null if an item was not found.</returns>
        private UnLocation GetOceanPortCode(XElement portElement, string portType)
        {
            var oceanPortCode = GetPortValueFromPortElement(portElement, "oceanPortCode");
            if (String.IsNullOrEmpty(oceanPortCode))
            {
                return null;
            }

            return GetUnLocation(RdbLibrary.UnLocationQueries.GetUnLocationsByUnLocationCode(oceanPortCode), oceanPortCode, portType);
        }

        /// <summary>
        /// Gets an <see cref="UnLocation"/> by querying the database for the supplied IATA port code.
        /// </summary>
        /// <param name="portElement">The xml element containing the port information.</param>
        /// <param name="portType">Determines whether to get the origin or destination information.</param>
        /// <returns>Returns an <see cref="UnLocation"/> object, or null if an item was not found.</returns>
        private UnLocation GetIataPortCode(XElement portElement, string portType)
        {
            var iataPortCode = GetPortValueFromPortElement(portElement, "iataPortCode");
            if (String.IsNullOrEmpty(iataPortCode))
            {
                return null;
            }

            return GetUnLocation(RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(iataPortCode), iataPortCode, portType);
        }

        /// <summary>
        /// Gets the supplied type's value from the xml element in the supplied document.
        /// </summary>
        /// <param name="portElement">The xml element to extract values from.</param>
        /// <param name="portType">The port type to extract.</param>
        /// <returns>Returns a string of the port type, or null if it is not found in the xmldocument.</returns>
        private string GetPortValueFromPortElement(XElement portElement, string portType)
        {
            return portElement.Elements().Where(element => element.Name.LocalName == portType)
                                    .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
        }

        /// <summary>
        /// Returns an <see cref="UnLocation"/> from the supplied <see cref="RdbQuery"/>, populating an error if the item was not found.
        /// </summary>
        /// <param name="query">The query to pass to the database.</param>
        /// <param name="port">The port to resolve.</param>
        /// <param name="portType">Whether the port to resolve is the destination or origin.</param>
        /// <returns>Returns an <see cref="UnLocation"/> object, or null if the object was not found.</returns>
        private UnLocation GetUnLocation(RdbQuery query, string port, string portType)
        {
            if (string.IsNullOrEmpty(port))
            {
                return null;
            }

            var unLocation = m_PersistenceManager.GetEntity<UnLocation>(query);
            if (unLocation.IsBusinessObjectNull())
            {
                m_Errors.Add(string.Format("{0} {1} is not valid", portType, port));
                return null;
            }

            return unLocation;
        }

        /// <summary>
        /// Sets the job header customer using a bespoke map.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header customer.</param>
        /// <param name="jobHeader">The job header.</param>
        private void SetCustomer(XDocument xDocument, JobHeader jobHeader)
        {
            XElement customer = xDocument.Descendants().Where(element => element.Name.LocalName == "customer").DefaultIfEmpty(null).FirstOrDefault();
            if (customer == null)
            {
                m_Errors.Add(Resources.MissingCustomerXmlElementForJobHeaderMessage);
                return;
            }

            var account = GetAccount(customer);
            if (m_Errors.Count > 0)
            {
                return;
            }

            if (account.IsBusinessObjectNull())
            {
                return;
            }

            jobHeader.Customer = account;
        }

        /// <summary>
        /// Sets the job header community transit status.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header community transit status.</param>
        /// <param name="jobHeader">The job header.</param>
        private void SetValidatingCommunityTransit(XDocument xDocument, JobHeader jobHeader)
        {
            string requestedCommunityTransit =
                xDocument.Descendants()
                .Where(element => element.Name.LocalName == "communityTransit")
                .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();

            if (String.IsNullOrEmpty(requestedCommunityTransit))
            {
                return;
            }

            var ctsLookup = m_UnityContainer.Resolve<ISequoiaEntityLookupService>().GetSingleLookup<CYRETIXCon.ICommunityTransitLookup>(@"Code = '" + requestedCommunityTransit.PadRight(2, ' ').Replace("'", "''") + "'");
            if (ctsLookup == null || (ctsLookup.ActiveTo != null && ctsLookup.ActiveTo < DateTime.Now))
            {
                m_Errors.Add(string.Format(Resources.CommunityTransitCodeNotValidMessage, requestedCommunityTransit));
                return;
            }

            CommunityTransit communityTransit = m_PersistenceManager.GetEntity<CommunityTransit>(
                new RdbQuery(typeof(CommunityTransit), CommunityTransitDataRow.CodeEntityColumn, EntityQueryOp.EQ, ctsLookup.Code.ToUpper(CultureInfo.InvariantCulture)));            

            try
            {
                jobHeader.CommunityTransitStatus = communityTransit;
            }
            catch (InvalidOperationException invalidOperationException)
            {
                m_Errors.Add(string.Format(Resources.ErrorSettingJobHeaderCommunityTransitMessage, invalidOperationException.Message));                
            }
        }

        /// <summary>
        /// Sets the job header consignee.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header consignee.</param>
        /// <param name="jobHeader">The job header.</param>
        private void SetConsignee(XDocument xDocument, JobHeader jobHeader)
        {
            XElement consignee = xDocument.Descendants().Where(element => element.Name.LocalName == "consignee").DefaultIfEmpty(null).FirstOrDefault();
            if (consignee == null)
            {
                return;
            }

            var account = GetAccount(consignee);
            if (m_Errors.Count > 0)
            {
                return;
            }

            jobHeader.Consignee = account;
        }

        /// <summary>
        /// Sets the job header consignor.
        /// </summary>
        /// <param name="xDocument">The xml describing the job header consignor.</param>
        /// <param name="jobHeader">The job header.</param>
        private void SetConsignor(XDocument xDocument, JobHeader jobHeader)
        {
            XElement consignor = xDocument.Descendants().Where(element => element.Name.LocalName == "shipper").DefaultIfEmpty(null).FirstOrDefault();
            if (consignor == null)
            {
                return;
            }

            var account = GetAccount(consignor);
            if (m_Errors.Count > 0)
            {
                return;
            }

            jobHeader.Consignor = account;
        }

        /// <summary>
        /// Gets an <see cref="Account"/> object from the supplied xml element.
        /// </summary>
        /// <param name="xElement">The xml element to map.</param>
        /// <returns>An <see cref="Account"/> populated with xml data.</returns>
        private Account GetAccount(XElement xElement)
        {
            // The XML needs to be an element because it is aware of the account tags.
            var xmlMapper = m_UnityContainer.Resolve<IMapXmlToBusinessObject>("mapping:\\XmlToAccountMapper");
            return xmlMapper.MapXmlToBusinessObject(xElement.ToString(), m_PersistenceManager, m_UnityContainer, m_Errors) as Account;
        }

        /// <summary>
        /// Gets the specified element from the supplied xDocument.
        /// </summary>
        /// <param name="xDocument">The xml to get an element from.</param>
        /// <param name="elementName">The element to get.</param>
        /// <returns>The element value as a string. Returns null if the element was not found.</returns>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            return xDocument.Descendants().Where(element => element.Name.LocalName == elementName)
                            .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
        }

        /// <summary>
        /// Gets a <see cref="JobType"/> from the string supplied.
        /// </summary>
        /// <param name="requestedJobType">The string representation of the job type.</param>
        /// <returns>Returns a <see cref="JobType"/> if one matching the requested job type was found, or returns <c>null</c>.</returns>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "This app is based on an .Exe, not a DLL. This clas is used within the project only. Note that for a WCF service, it is necessary to have a class which does not explicitly target the internals visible to the unit test project.")]
        private JobType GetJobType(string requestedJobType)
        {
            // The casing matters as the XML standards specify upper case.
            switch (requestedJobType)
            {
                case ("AI"):
                    return JobTypeDataRow.AirImport(m_PersistenceManager);
                case ("OI"):
                    return JobTypeDataRow.OceanImport(m_PersistenceManager);
                case ("AE"):
                    return JobTypeDataRow.AirExport(m_PersistenceManager);
                case ("OE"):
                    return JobTypeDataRow.OceanExport(m_PersistenceManager);
                case ("RI"):
                    return JobTypeDataRow.RoadImport(m_PersistenceManager);
                case ("RE"):
                    return JobTypeDataRow.RoadExport(m_PersistenceManager);
                default:
                    m_Errors.Add(string.Format(Resources.JobTypeInvalidMessage, requestedJobType));
                    return null;
            }
        }

        /// <summary>
        /// Returns an <see cref="XDocument"/> created from the supplied xml string.
        /// </summary>
        /// <param name="xml">The xml to parse and create an XDocument from.</param>
        /// <returns>An <see cref="XDocument"/> representing the XML in the supplied string, or null if there was an exception thrown.</returns>
        private XDocument ParseXml(string xml)
        {
            XDocument xDocument = null;

            try
            {
                xDocument = XDocument.Parse(xml);
            }
            catch (Exception exception)
            {
                m_Errors.Add(string.Format(Resources.FailedToParseXmlErrorMessage, exception.Message));
            }

            return xDocument;
        }
    }
}
