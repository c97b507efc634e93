/*
 * Parses one AI statement from XML, looks up its code as an AIStatementCode record and adds a new
 * statement with that code and text to the host. The host's persistence manager and the caller's
 * error list are stored on the inherited members first. Parse failures then show up as entries in
 * that list.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToAiStatement : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToAiStatementLine(string xml, IManageAiStatement aiStatementHost, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = aiStatementHost.PersistenceManager;
            Errors = errors;
            XDocument xDocument = ParseXml(xml);
            // The whole list is checked, so a list that already holds errors when passed in also
            // ends the call with false.
            if (Errors.Count > 0)
            {
                return false;
            }

            string aiStatementCode = GetStringValueFromXml(xDocument, "code");

            var aiStatementCodeQuery = RdbLibrary.AiStatementCodeQueries.AiStatementCodeLookupQuery(aiStatementCode);
            var aiStatementCodeResult = GetEntityFromString<AIStatementCode>(aiStatementCodeQuery, aiStatementCode);

            // An unknown code stops the call before any statement is added to the host.
            if (aiStatementCodeResult.IsBusinessObjectNull())
            {
                return false;
            }

            string aiStatementText = GetStringValueFromXml(xDocument, "text");

            return AddAiStatement(aiStatementHost, aiStatementCodeResult, aiStatementText);
        }

        private bool AddAiStatement(IManageAiStatement aiStatementHost, AIStatementCode aiStatementCode, string text)
        {
            // Only InvalidOperationException from creating or filling the statement is caught and
            // recorded as a mapping error; other exceptions propagate.
            try
            {
                var aiStatement = aiStatementHost.AddNewAiStatement();
                aiStatement.AIStatementCode = aiStatementCode;
                aiStatement.Text = text;
                return true;
            }
            catch (System.InvalidOperationException ex)
            {
                Errors.Add(new DeclarationMappingError("Exception", ex.Message));
                return false;
            }
        }
    }
}
