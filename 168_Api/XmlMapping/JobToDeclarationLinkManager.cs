/*
 * Links a job to the declaration named in an XML request and returns the job on success.
 * LinkJobToDeclaration stores the persistence manager and error list, parses the XML and reads the
 * job reference, UCR and optional part number into m_Parameters. It then loads exactly one job and
 * one declaration, checks whether they may be linked, and adds the association. Any failure
 * appends to the caller's list and returns null.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Sequoia.Api.Properties;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    using FensaFen.Persistence;

    /// <summary>
    /// Class to link a job to a declaration
    /// </summary>
    internal class JobToDeclarationLinkManager
    {
        /// <summary>
        /// GetParameterFromXml fills this with Add, which throws on a repeated key, so one instance
        /// holds the parameters of a single LinkJobToDeclaration call.
        /// </summary>
        private readonly Dictionary<string, string> m_Parameters = new Dictionary<string, string>();

        private PersistenceManager m_PersistenceManager;

        private List<string> m_Errors;

        internal CYRETIXBusinessObject LinkJobToDeclaration(string xml, PersistenceManager persistenceManager, List<string> errors)
        {
            m_PersistenceManager = persistenceManager;
            m_Errors = errors;

            var xDocument = this.ParseXml(xml);
            // This tests the shared list rather than the parse result, so errors already in the
            // caller's list also stop the link here.
            if (m_Errors.Count > 0)
            {
                return null; // Can not continue building from any invalid xml.
            }

            if (!this.GetParametersFromXml(xDocument))
            {
                return null;  // Can not continue without getting parameters from xml.
            }

            var jobHeader = this.GetJobHeaderFromReference();

            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
            {
                return null; // Can not continue without a valid job
            }

            var declaration = this.GetDeclarationFromDeclaratioinUcr();

            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                return null; // Can not continue without a valid declaration.
            }

            // A job that already holds this declaration is returned without running the checks
            // below, so repeating the same link request succeeds.
            if (jobHeader.Declarations.Contains(declaration))
            {
                return jobHeader;
            }

            // Every check below adds its message before any decision is made, so the caller gets
            // all the reasons the link fails in one pass.
            foreach (var rule in jobHeader.CanAssignDeclaration(declaration).ToArray())
            {
                m_Errors.Add(rule.ErrorMessage);
            }

            // A declaration already tied to some job is rejected; a declaration tied to this job
            // was returned above.
            if (!declaration.JobHeader.IsNullEntity)
            {
                m_Errors.Add(Resources.DeclarationRecordAlreadyAssociated);
            }

            // IsImport must agree, so an import job cannot take a declaration whose type is not
            // import, and the reverse.
            if (declaration.DeclarationType.IsImport != jobHeader.JobType.IsImport)
            {
                m_Errors.Add(Resources.JobAndDeclarationTypeMismatch);
            }

            if (m_Errors.Count > 0)
            {
                return null;
            }

            jobHeader.AddAssociationToDeclaration(declaration);

            return jobHeader;
        }

        private Declaration GetDeclarationFromDeclaratioinUcr()
        {
            string declarationUcr;
            m_Parameters.TryGetValue("declarationUcr", out declarationUcr);
            string declarationUcrPartNumber;
            m_Parameters.TryGetValue("declarationUcrPartNumber", out declarationUcrPartNumber);

            // With a part number, both the UCR and the part number narrow the lookup; otherwise
            // the UCR alone is used.
            var query = !string.IsNullOrEmpty(declarationUcrPartNumber)
                        ? DeclarationQueries.GetDeclarationByUcrAndPartNumber(declarationUcr, declarationUcrPartNumber)
                        : DeclarationQueries.GetDeclarationByUcr(declarationUcr);

            var declarations = m_PersistenceManager.GetEntities<Declaration>(query);

            // Zero matches and several matches both fail, so a UCR-only query that returns two
            // rows is rejected instead of one being picked.
            if (declarations.Count != 1)
            {
                m_Errors.Add(string.Format(Resources.UnableToLinkDeclarationErrorMessage, declarationUcr, declarationUcrPartNumber));
                return null;
            }

            return declarations[0];
        }

        private JobHeader GetJobHeaderFromReference()
        {
            string jobReference;
            m_Parameters.TryGetValue("jobReference", out jobReference);
            var query = JobHeaderQueries.GetJobByReference(jobReference);

            var jobHeaders = m_PersistenceManager.GetEntities<JobHeader>(query);
            if (jobHeaders.Count != 1)
            {
                m_Errors.Add(string.Format(Resources.NoJobLocatedErrorMessage, jobReference));
                return null;
            }

            return jobHeaders[0];
        }

        private bool GetParametersFromXml(XDocument xDocument)
        {
            if (!this.GetParameterFromXml(xDocument, "jobReference", true))
            {
                return false;
            }

            if (!this.GetParameterFromXml(xDocument, "declarationUcr", true))
            {
                return false;
            }

            // validate is false here, so this call always returns true and a missing part number
            // is stored as null.
            if (!this.GetParameterFromXml(xDocument, "declarationUcrPartNumber", false))
            {
                return false;
            }

            return true;
        }

        private bool GetParameterFromXml(XDocument xDocument, string parameterName, bool validate)
        {
            // Matches by local name at any depth, ignoring namespace, and takes the first match;
            // DefaultIfEmpty(null) makes an absent element yield null.
            var parameter = xDocument.Descendants()
                                     .Where(element => element.Name.LocalName == parameterName)
                                     .Select(element => element.Value)
                                     .DefaultIfEmpty(null)
                                     .FirstOrDefault();

            if (validate && string.IsNullOrEmpty(parameter))
            {
                m_Errors.Add(string.Format(Resources.MissingValueErrorMessage, parameterName));
                return false;
            }

            m_Parameters.Add(parameterName, parameter);

            return true;
        }

        /// <summary>
        /// On failure, the exception message goes into the error list and null is returned; the
        /// caller checks the error count, not the null.
        /// </summary>
        private XDocument ParseXml(string xml)
        {
            XDocument xDocument = null;
            try
            {
                xDocument = XDocument.Parse(xml);
            }
            catch (System.Exception exception)
            {
                m_Errors.Add(string.Format(Resources.FailedToParseXmlErrorMessage, exception.Message));
            }

            return xDocument;
        }
    }
}
