using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;

using FensaFen.Persistence;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// Maps Xml request to new JobReferenceType.
    /// </summary>
    internal class MapXmlToNewJobReferenceType : IMapXmlToBusinessObject
    {
        /// <summary>
        /// The m_Errors
        /// </summary>
        private List<string> m_Errors;

        /// <summary>
        /// Maps the XML to business object.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <param name="persistenceManager">The persistence manager.</param>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="errors">The errors.</param>
        /// <returns>
        /// A CYRETIXBusinessObject.
        /// </returns>
        public CYRETIXBusinessObject MapXmlToBusinessObject(
            string xml,
            PersistenceManager persistenceManager,
            IUnityContainer unityContainer,
            List<string> errors)
        {
            m_Errors = errors;
            var xDocument = ParseXml(xml);
            if (m_Errors.Count > 0)
            {
                return null;
            }

            var code = GetElementValueFromXml(xDocument, "code", "Code");
            var description = GetElementValueFromXml(xDocument, "description", "Description");
            if (m_Errors.Count > 0)
            {
                return null;
            }

            var existingJobReferenceType =
                persistenceManager.GetEntity<JobReferenceType>(
                BusinessObjectModel.RdbLibrary.JobReferenceTypeQueries.GetJobReferenceTypeByCode(code));
            if (BusinessObjectFunctions.IsBusinessObjectNull(existingJobReferenceType) == false)
            {
                m_Errors.Add(string.Format("JobReferenceType [{0}] already exists", code));

                return null;
            }

            var jobReferenceType = JobReferenceType.Create(persistenceManager);
            jobReferenceType.Code = code;
            jobReferenceType.Description = description;

            return jobReferenceType;
        }

        /// <summary>
        /// Gets the element value from XML.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="descriptiveName">Name of the descriptive.</param>
        /// <returns>
        /// A string.
        /// </returns>
        private string GetElementValueFromXml(XDocument xml, string elementName, string descriptiveName)
        {
            var defaultValue = xml.Descendants().Where(element => element.Name.LocalName == elementName)
                .Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            if (string.IsNullOrEmpty(defaultValue))
            {
                m_Errors.Add(string.Format("A {0} value is mandatory", descriptiveName));
            }

            return defaultValue;
        }

        /// <summary>
        /// Parses the XML.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>
        /// A XDocument.
        /// </returns>
        private XDocument ParseXml(string xml)
        {
            XDocument xDocument = null;
            try
            {
                xDocument = XDocument.Parse(xml);
            }
            catch (Exception exception)
            {
                m_Errors.Add(string.Format(Properties.Resources.FailedToParseXmlErrorMessage, exception.Message));
            }

            return xDocument;
        }
    }
}
