/*
 * Builds the acceptance-report XML for a declaration. MapBusinessObjectToXml first gathers the
 * acceptance responses under the declaration's REP-type SAD responses. When there is at least one,
 * it sets the namespace fields and builds a root that holds the declaration identity and the
 * distinct report codes. GetDeclarationIdentity and GetReports read those namespace fields, so
 * they must run after the assignments. When there are no acceptance responses, it adds an error to
 * the caller's list and returns null.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Sequoia.Api.Properties;
    using CYRETIX.Sequoia.BusinessObjectModel;

    using FensaFen.Persistence;

    /// <summary>
    /// Maps a declaration list to xml for the orchestration layer
    /// </summary>
    public class MapDeclarationReportListToXml : IMapBusinessObjectToXml
    {
        /// <summary>
        /// Holds the caller's list from the latest call, so messages added here land directly in
        /// the caller's list.
        /// </summary>
        private List<string> m_Errors;
        /// <summary>
        /// These four fields are assigned in MapBusinessObjectToXml just before the XML is built,
        /// and the element helpers rely on that order.
        /// </summary>
        private XNamespace m_AcceptanceReportNameSpace;
        private XNamespace m_ReportNameSpace;
        private XNamespace m_DefaultSchemaNameSpace;
        private XNamespace m_DeclarationNameSpace;

        /// <summary>
        /// Maps a declaration list to xml for the orchestration layer
        /// </summary>
        /// <param name="businessObject">Business object returned by query</param>
        /// <param name="errors">Errors</param>
        /// <returns>Xml string returned to the orchestration layer from the query source.</returns>
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {
            var declaration = businessObject as Declaration;

            m_Errors = errors;

            // GetAcceptanceResponse is a lazy iterator, so its filter runs here inside Any and
            // runs again when GetReports enumerates the same sequence.
            var acceptanceResponses = this.GetAcceptanceResponse(declaration);
            if (acceptanceResponses.Any())
            {
                // create xdocument
                var sendDeclarationXDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));

                m_DefaultSchemaNameSpace = "http://www.w3.org/2001/XMLSchema-instance";
                m_AcceptanceReportNameSpace = XNamespace.Get("cyretix.org.uk/Sequoia/DeclarationGbAcceptanceReport");
                m_DeclarationNameSpace = XNamespace.Get("cyretix.org.uk/Sequoia/DeclarationGbIdentityType");
                m_ReportNameSpace = XNamespace.Get("cyretix.org.uk/Sequoia/ReportIdentityType");

                // Create xml
                sendDeclarationXDocument.Add(
                          new XElement(m_AcceptanceReportNameSpace + "declarationAcceptanceReportResponse",
                              new XAttribute(XNamespace.Xmlns + "xsi", m_DefaultSchemaNameSpace.NamespaceName),
                              new XAttribute(XNamespace.Xmlns + "xsDeclarationIdentity", m_DeclarationNameSpace.NamespaceName),
                              this.GetDeclarationIdentity(declaration),
                              this.GetReports(acceptanceResponses)));
                // XDocument.ToString leaves out the XML declaration, so the declaration is written
                // separately and joined to the document text with a newline.
                return sendDeclarationXDocument.Declaration + Environment.NewLine + sendDeclarationXDocument;
            }

            // Reached only when there is no acceptance response; the message carries the UCR and
            // part number, and the null return tells the caller that nothing was mapped.
            m_Errors.Add(
                string.Format(
                    Resources.UnableToFindAcceptanceResponseErrorMessage,
                    declaration.DeclarationUcr,
                    declaration.SadHeader.DeclartionUcrPartNumber));
            return null;
        }

        private IEnumerable<SadAcceptanceResponse> GetAcceptanceResponse(Declaration declaration)
        {
            // Keeps SAD responses whose type equals the REP row from this declaration's
            // persistence manager and takes each one's acceptance responses; the loops below
            // flatten them into one sequence in response order.
            var acceptanceResponseLists =
                declaration.SadHeader.SadResponses.Where(
                        sadResponse =>
                        sadResponse.TypeOfResponse
                        == ResponseTypeDataRow.REP(declaration.PersistenceManager))
                    .Select(sadResponse => sadResponse.SadAcceptanceResponses)
                    .ToArray();

            foreach (var sadAcceptanceResponses in acceptanceResponseLists)
            {
                foreach (var sadAcceptanceResponse in sadAcceptanceResponses)
                {
                    yield return sadAcceptanceResponse;
                }
            }
        }

        /// <summary>
        /// XElement ignores null content, so an empty or null part number leaves only the
        /// declarationUcr child.
        /// </summary>
        private XElement GetDeclarationIdentity(Declaration declaration)
        {
            return
                new XElement(
                    m_AcceptanceReportNameSpace + "declarationIdentity",
                    new XElement(m_DeclarationNameSpace + "declarationUcr", declaration.DeclarationUcr),
                    string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber)
                        ? null
                        : new XElement(
                         m_DeclarationNameSpace + "declarationUcrPartNumber",
                         declaration.SadHeader.DeclartionUcrPartNumber));
        }

        /// <summary>
        /// Grouping by report type code emits each code once, in order of first appearance: codes
        /// A, B, A give two reportIdentity elements, A then B.
        /// </summary>
        private XElement GetReports(IEnumerable<SadAcceptanceResponse> sadAcceptanceResponses)
        {
            return
                new XElement(
                    m_AcceptanceReportNameSpace + "reports",
                     sadAcceptanceResponses.GroupBy(
                         sadAcceptanceResponse => sadAcceptanceResponse.ReportType.Code)
                                                 .Select(DistinctSadAcceptanceResponse =>
                                                 new XElement(
                                                        m_AcceptanceReportNameSpace + "reportIdentity",
                                                        new XElement(m_ReportNameSpace + "reportCode", DistinctSadAcceptanceResponse.Key))));
        }
    }
}
