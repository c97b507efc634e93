/*
 * Turns an XML payload into a new external reference on an existing job. The payload carries a job
 * reference, a reference type code and a reference number. MapXmlToBusinessObject first stores the
 * caller's error list and persistence manager in fields, because the private helpers read both. It
 * then parses the XML, runs the three lookups, and changes the job only if the error list is
 * empty. Each helper adds a message to the shared list and returns null instead of throwing.
 * Elements are matched by local name anywhere in the tree, so namespaces and nesting are ignored
 * and the first match wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// Map Xml to a job reference to set a reference on a job
    /// </summary>
    public class MapXmlToSetReferenceOnJob : IMapXmlToBusinessObject
    {
        #region Fields
        /// <summary>
        /// Both fields are replaced on every MapXmlToBusinessObject call, so concurrent calls on
        /// one instance would share them.
        /// </summary>
        private PersistenceManager m_PersistenceManager;
        private List<string> m_Errors;
        #endregion

        #region IMapXmlToBusinessObject Members

        /// <summary>
        /// Maps the XML to an existing or new business object.
        /// </summary>
        /// <param name="xml">The XML payload</param>
        /// <param name="persistenceManager">The persistence manager</param>
        /// <param name="unityContainer">The unity container</param>
        /// <param name="errors">List of errors</param>
        /// <returns>An CYRETIXBusinessObject</returns>
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            // The caller's own list is kept, not a copy, so every message added below is visible
            // to the caller.
            m_Errors = errors;

            m_PersistenceManager = persistenceManager;

            // A null document means ParseXml has already recorded why.
            var document = ParseXml(xml);

            if (document == null)
            {
                return null;
            }

            // All three lookups run even when an earlier one fails, so one call reports every
            // missing or unrecognised value.
            var jobReference = GetJobReference(document);

            var jobReferenceType = GetJobReferenceType(document);
            var referenceNumber = GetReferenceNumber(document);

            // The whole list is checked, so entries the caller passed in also stop the mapping.
            if (m_Errors.Count > 0)
            {
                return null;
            }

            // The job cannot be null here, because a null job always adds an error first.
            var jobReferenceDataRow = jobReference.AddExternalJobReference();

            jobReferenceDataRow.JobReferenceType = jobReferenceType;
            jobReferenceDataRow.ReferenceNumber = referenceNumber;

            // The existing job header is returned, not the new reference row.
            return jobReference;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Gets the job reference.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        private JobHeader GetJobReference(XDocument xml)
        {
            // When nothing matches, DefaultIfEmpty yields a single null. The null check therefore
            // catches both a missing element and an empty one, such as <jobReference/>.
            var jobReference = xml.Descendants().Where(element => element.Name.LocalName == "jobReference").Select(element =>  element.Value).DefaultIfEmpty().FirstOrDefault();

            if (string.IsNullOrEmpty(jobReference))
            {
                m_Errors.Add(Resources.JobReferenceIsMandatoryErrorMessage);
                return null;
            }

            var query = JobHeaderQueries.GetJobByReference(jobReference);

            var existingJob = m_PersistenceManager.GetEntities<JobHeader>(query);

            // A count of zero or of two or more is rejected alike, so a reference shared by two
            // jobs is an error.
            if (existingJob.Count != 1)
            {
                m_Errors.Add(string.Format(Resources.NoJobLocatedErrorMessage, jobReference));
                return null;
            }
            return existingJob[0];
        }

        /// <summary>
        /// Gets the type of the job reference.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        private JobReferenceType GetJobReferenceType(XDocument xml)
        {
            var referenceTypeCode = xml.Descendants().Where(element => element.Name.LocalName == "referenceTypeCode").Select(element => element.Value).DefaultIfEmpty().FirstOrDefault();

            if (string.IsNullOrEmpty(referenceTypeCode))
            {
                m_Errors.Add(Resources.JobReferenceTypeCodeIsMandatoryErrorMessage);
                return null;
            }

            var query = JobReferenceTypeQueries.GetJobReferenceTypeByCode(referenceTypeCode);

            var jobReferenceType = m_PersistenceManager.GetEntities<JobReferenceType>(query);

            // As with jobs, the code must match exactly one reference type.
            if (jobReferenceType.Count != 1)
            {
                m_Errors.Add(string.Format(Resources.JobReferenceTypeCodeNotRecognisedErrorMessage, referenceTypeCode));
                return null;
            }
            return jobReferenceType[0];
        }

        /// <summary>
        /// Gets the reference number.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        private string GetReferenceNumber(XDocument xml)
        {
            var reference = xml.Descendants().Where(element => element.Name.LocalName == "referenceNumber").Select(element => element.Value).DefaultIfEmpty().FirstOrDefault();

            // Only null and empty values fail, so a number made of spaces is accepted.
            if (string.IsNullOrEmpty(reference))
            {
                m_Errors.Add(Resources.JobReferenceNumberIsMandatoryErrorMessage);
                return null;
            }
            return reference;
        }

        /// <summary>
        /// Parses the XML.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>The parsed document, or null if the XML could not be parsed.</returns>
        private XDocument ParseXml(string xml)
        {
            XDocument document = null;

            try
            {
                // Every exception is caught, including the one Parse throws on a null string, and
                // its message goes into the error list.
                document = XDocument.Parse(xml);
            }
            catch (Exception ex)
            {
                m_Errors.Add(string.Format(Resources.FailedToParseXmlErrorMessage, ex.Message));
            }
            return document;
        }
        #endregion
    }
}
