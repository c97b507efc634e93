/*
 * Builds the DeclarationResponse XML for a declaration with LINQ to XML and returns it as a
 * string. After validating the input, it loads the matching ListDeclarationViewObject through the
 * declaration's own persistence manager. Entry, revenue and code values come from that view, while
 * deferment details and the job reference come from the declaration itself. Optional elements are
 * appended in a fixed order after entryNumber, epu and route, and only when their values are
 * present. Failures inside the try are recorded in the errors list and yield an empty string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Api.Common.Domain;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    /// <summary>
    /// Maps a business object to its xml representation
    /// </summary>
    internal class MapDeclarationResponseToXml : IMapBusinessObjectToXml
    {
        /// <summary>
        /// Maps a business object XML.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="errors">The errors.</param>
        /// <returns>The mapped business object XML to be used in returning search responses</returns>
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            if (!(businessObject is Declaration))
            {
                errors.Add("BusinessObject is not Declaration");
                return string.Empty;
            }

            var declaration = businessObject as Declaration;

            // This lookup and the customs status check below run outside the try, so an exception
            // from either reaches the caller instead of the errors list.
            var listDeclarationViewObject = declaration.PersistenceManager.GetEntity<ListDeclarationViewObject>(ListDeclarationViewObjectQueries.GetListDeclarationViewObjectByDeclaration(declaration));

            // Agent cleared has a different clearance date - which is then found using the agent Inventory Customs Summary Time
            DateTime? agentClearedDate = null;
            // A clearance date is taken only from an agent inventory whose customs status equals
            // the CC status row. Any other status, or no agent inventory, leaves it null, and
            // clearanceDate is then omitted.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration.AgentInventory) && declaration.AgentInventory.CustomsStatus == CustomsStatusDataRow.CC(declaration.PersistenceManager))
            {
                agentClearedDate = declaration.AgentInventory.CustomsSummaryTime;
            }

            var root = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
            try
            {
                // Every element is created in this namespace, and the xsi prefix is declared on
                // the root element.
                var ns = XNamespace.Get("cyretix.org.uk/Sequoia/DeclarationResponse");
                var xsi = (XNamespace)"http://www.w3.org/2001/XMLSchema-instance";

                // The three entry elements are always created. A null view value becomes an empty
                // element, because XElement ignores null content.
                var response = new XElement(ns + "response",
                        new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                        new XElement(ns + "entryNumber", listDeclarationViewObject.EntryNumber),
                        new XElement(ns + "epu", listDeclarationViewObject.EntryEpuNumber),
                        new XElement(ns + "route", listDeclarationViewObject.EntryRoute)
                );

                if (listDeclarationViewObject.EntryTime.HasValue)
                {
                    // LINQ to XML formats DateTime and decimal content in XML schema form, not in
                    // the current culture.
                    response.Add(new XElement(ns + "entryDate", listDeclarationViewObject.EntryTime.Value));
                }

                if (agentClearedDate.HasValue)
                {
                    response.Add(new XElement(ns + "clearanceDate", agentClearedDate.Value));
                }

                if (listDeclarationViewObject.CustomsDutyPayable.HasValue)
                {
                    response.Add(new XElement(ns + "totalDuty", listDeclarationViewObject.CustomsDutyPayable.Value));
                }

                if (listDeclarationViewObject.VatPayable.HasValue)
                {
                    response.Add(new XElement(ns + "totalVat", listDeclarationViewObject.VatPayable.Value));
                }

                // Duty and VAT appear whenever they have a value, including zero. totalOther is
                // written only for a positive amount.
                if (listDeclarationViewObject.OtherRevenue > 0)
                {
                    response.Add(new XElement(ns + "totalOther", listDeclarationViewObject.OtherRevenue));
                }

                if (!string.IsNullOrEmpty(listDeclarationViewObject.SoeCode))
                {
                    response.Add(new XElement(ns + "soe", listDeclarationViewObject.SoeCode));
                }

                if (!string.IsNullOrEmpty(listDeclarationViewObject.IcsCode))
                {
                    response.Add(new XElement(ns + "ics", listDeclarationViewObject.IcsCode));
                }

                // If we don't have a defer number, then we will not have a prefix..
                if (!string.IsNullOrEmpty(declaration.SadHeader.FirstDanPrefix.Value) && !string.IsNullOrEmpty(declaration.SadHeader.FirstDefermentNumber))
                {
                    // The first deferment pair needs both a prefix and a number. The second pair
                    // is checked only inside this block, so a second pair without a first is never
                    // emitted.
                    response.Add(new XElement(ns + "firstDanPrefix", declaration.SadHeader.FirstDanPrefix.Value));
                    response.Add(new XElement(ns + "firstDefermentNumber", declaration.SadHeader.FirstDefermentNumber));

                    // If we don't have a second defer number, then we will not have one..
                    if (!string.IsNullOrEmpty(declaration.SadHeader.SecondDanPrefix.Value) && !string.IsNullOrEmpty(declaration.SadHeader.SecondDefermentNumber))
                    {
                        response.Add(new XElement(ns + "secondDanPrefix", declaration.SadHeader.SecondDanPrefix.Value));
                        response.Add(new XElement(ns + "secondDefermentNumber", declaration.SadHeader.SecondDefermentNumber));
                    }
                }

                // jobReference needs both a job header and a non-empty reference.
                if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader)
                    && !string.IsNullOrEmpty(declaration.JobHeader.JobReference))
                {
                    response.Add(new XElement(ns + "jobReference", declaration.JobHeader.JobReference));
                }

                root.Add(response);

                // XDocument.ToString leaves out the XML declaration, so it is prepended by hand.
                var output = root.Declaration + Environment.NewLine + root; // 'Declaration' must not be on the same line as 'response - see https://social.msdn.microsoft.com/Forums/vstudio/en-US/32d86952-466a-478a-bcdf-84eb3b2c13a5/setting-encoding-when-using-xdocument-with-declaration

                return output;
            }
            catch (Exception)
            {
                // Nothing is logged here, and the caller receives only the generic message.
                errors.Add("Error generating response");
            }

            return string.Empty;
        }
    }
}
