/*
 * Parses worksheet XML into a domain worksheet header with its rows. DoMapping strips namespaces,
 * deserializes into the API worksheet type, and then for the header and each row creates a domain
 * entity, copies same-named properties with InjectFrom and applies custom mapping that renames
 * fields, upper-cases codes with the invariant culture and filters goods descriptions. Row mapping
 * branches on whether a row is an export or an import row, and the goods description filter turns
 * the allowed-character class of a pattern into a negated class for Regex.Replace.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using ImportRow = CYRETIX.Sequoia.Api.Common.Domain.importRow;
using ExportRow = CYRETIX.Sequoia.Api.Common.Domain.exportRow;
using XmlWorksheet = CYRETIX.Sequoia.Api.Common.Domain.worksheet;
using ApiWorksheetRow = CYRETIX.Sequoia.Api.Common.Domain.IWorksheetRow;
using IWorksheetRow = CYRETIX.Sequoia.Common.Domain.Entities.Worksheet.IWorksheetRow;

namespace CYRETIX.Sequoia.WorksheetService.WorksheetImpl
{
    public class XmlToWorksheetHeaderMapper
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public XmlToWorksheetHeaderMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// Any exception during mapping is logged and rethrown with its original stack trace, so
        /// callers still see the failure.
        /// </summary>
        public IWorksheetHeader DoMapping(string xml)
        {
            try
            {
                // The overrides set Xmlns to false on the worksheet, both row types and the two
                // customer-identity types, and travel with the namespace-stripped text into
                // deserialization.
                XmlAttributeOverrides overrides = new XmlAttributeOverrides();
                overrides.Add(typeof(XmlWorksheet), new XmlAttributes { Xmlns = false });
                overrides.Add(typeof(ImportRow), new XmlAttributes { Xmlns = false });
                overrides.Add(typeof(ExportRow), new XmlAttributes { Xmlns = false });
                overrides.Add(typeof(accountIdentityType), new XmlAttributes { Xmlns = false });
                overrides.Add(typeof(ItemChoiceType), new XmlAttributes {Xmlns = false});
                string xmlWithNoNameSpaces = m_XmlSerialization.RemoveAllNamespaces(xml);

                XmlWorksheet xmlObjectToBeConvertedToDomainObject =
                    m_XmlSerialization.DeserializeFromXml<XmlWorksheet>(xmlWithNoNameSpaces, overrides);

                IWorksheetHeader newWorksheetHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>();
                // Injection runs before the custom mapping so the custom values replace whatever
                // same-named properties were copied.
                newWorksheetHeader.InjectFrom(xmlObjectToBeConvertedToDomainObject);
                WorksheetHeaderCustomMapping(xmlObjectToBeConvertedToDomainObject, newWorksheetHeader);

                // Rows are added in the XML's order, each going through the same
                // inject-then-customise sequence as the header.
                foreach (ApiWorksheetRow row in xmlObjectToBeConvertedToDomainObject.WorksheetRows)
                {
                    IWorksheetRow newWorksheetRow = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>();
                    newWorksheetRow.InjectFrom(row);
                    WorksheetRowCustomMapping(newWorksheetRow, row);
                    
                    newWorksheetHeader.WorksheetRows.Add(newWorksheetRow);
                }

                return newWorksheetHeader;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when mapping from worksheet XML to a domain object").Exception(ex));
                throw;
            }
        }

        private void WorksheetHeaderCustomMapping(XmlWorksheet worksheet, IWorksheetHeader worksheetHeader)
        {
            // Any value other than Import, not only Export, maps to the text "Export".
            worksheetHeader.WorksheetType = worksheet.WorksheetType == worksheetWorksheetType.Import ? "Import" : "Export";
            // The two property names differ, so injection does not copy this field and it is set
            // by hand.
            worksheetHeader.TransportIdentifier = worksheet.TransportIdentity;

            // The short code is set only when the customer is identified by ShortCode with a
            // non-empty value; other identity kinds leave CustomerShortCode as injection left it.
            if (worksheet.Customer != null && worksheet.Customer.ItemElementName == ItemChoiceType.ShortCode && !string.IsNullOrEmpty(worksheet.Customer.Item))
            {
               worksheetHeader.CustomerShortCode = worksheet.Customer.Item;
            }
        }

        /// <summary>
        /// Type-specific fields are mapped first, then fields common to both row kinds; a row that
        /// is neither an export nor an import row gets no custom mapping at all.
        /// </summary>
        private static void WorksheetRowCustomMapping(IWorksheetRow newWorksheetRow, ApiWorksheetRow row)
        {
            ApiWorksheetRow worksheetRow = null;
            if(row is ExportRow)
            {
                worksheetRow = row as ExportRow;
                ExportWorksheetRowCustomMapping(newWorksheetRow, (ExportRow)worksheetRow);
            }
            else if(row is ImportRow)
            {
                worksheetRow = row as ImportRow;
                ImportWorksheetRowCustomMapping(newWorksheetRow, (ImportRow)worksheetRow);
            }
            
            if(worksheetRow == null)
            {
                return;
            }

            // LineNumber is always converted, while a null package count leaves PackagesNumberOf
            // untouched.
            newWorksheetRow.LineNumber = Convert.ToInt32(worksheetRow.LineNumber);

            if (worksheetRow.PackagesNumberOf != null)
            {
                newWorksheetRow.PackagesNumberOf = Convert.ToInt32(worksheetRow.PackagesNumberOf);
            }

            // Currency and origin country are tested only for null, unlike the document fields
            // below, which skip empty strings too; an empty string upper-cases to itself, so the
            // result is the same.
            if(worksheetRow.Currency != null)
            {
                // The invariant culture keeps upper-casing identical whatever the server culture,
                // e.g. 'gbp' becomes 'GBP'.
                newWorksheetRow.Currency = worksheetRow.Currency.ToUpper(CultureInfo.InvariantCulture);
            }

            if (worksheetRow.OriginCountry != null)
            {
                newWorksheetRow.OriginCountry = worksheetRow.OriginCountry.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentCode))
            {
                newWorksheetRow.DocumentCode = worksheetRow.DocumentCode.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentStatus))
            {
                newWorksheetRow.DocumentStatus = worksheetRow.DocumentStatus.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentCode2))
            {
                newWorksheetRow.DocumentCode2 = worksheetRow.DocumentCode2.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentStatus2))
            {
                newWorksheetRow.DocumentStatus2 = worksheetRow.DocumentStatus2.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentCode3))
            {
                newWorksheetRow.DocumentCode3 = worksheetRow.DocumentCode3.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentStatus3))
            {
                newWorksheetRow.DocumentStatus3 = worksheetRow.DocumentStatus3.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentCode4))
            {
                newWorksheetRow.DocumentCode4 = worksheetRow.DocumentCode4.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentStatus4))
            {
                newWorksheetRow.DocumentStatus4 = worksheetRow.DocumentStatus4.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentCode5))
            {
                newWorksheetRow.DocumentCode5 = worksheetRow.DocumentCode5.ToUpper(CultureInfo.InvariantCulture);
            }
            
            if(!string.IsNullOrEmpty(worksheetRow.DocumentStatus5))
            {
                newWorksheetRow.DocumentStatus5 = worksheetRow.DocumentStatus5.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.PackageKind))
            {
                newWorksheetRow.PackageKind = worksheetRow.PackageKind.ToUpper(CultureInfo.InvariantCulture);
            }

            // Characters outside the pattern's allowed class are removed rather than rejected;
            // e.g. "Café #1" becomes "Caf 1".
            if (!string.IsNullOrEmpty(worksheetRow.GoodsDescription))
            {
                newWorksheetRow.GoodsDescription = StripOutCharactersNotMatchingRegularExpression(
                    worksheetRow.GoodsDescription,@"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,280}$");
            }
        }

        /// <summary>
        /// Upper-cases the import-only duty, valuation and VAT codes; null or empty source values
        /// leave the injected values untouched.
        /// </summary>
        private static void ImportWorksheetRowCustomMapping(IWorksheetRow worksheetRow, ImportRow importRow)
        {
            if (!string.IsNullOrEmpty(importRow.DutyRate))
            {
                worksheetRow.DutyRate = importRow.DutyRate.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.DutyType))
            {
                worksheetRow.DutyType = importRow.DutyType.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.ValuationAdjustmentCode))
            {
                worksheetRow.ValuationAdjustmentCode = importRow.ValuationAdjustmentCode.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.ValuationMethodCode))
            {
                worksheetRow.ValuationMethodCode = importRow.ValuationMethodCode.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.VatRate))
            {
                worksheetRow.VatRate = importRow.VatRate.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Upper-cases the export-only country fields; only null is skipped, since an empty string
        /// upper-cases to itself.
        /// </summary>
        private static void ExportWorksheetRowCustomMapping(IWorksheetRow worksheetRow, ExportRow exportRow)
        {
            if (exportRow.DestinationCountry != null)
            {
                worksheetRow.DestinationCountry = exportRow.DestinationCountry.ToUpper(CultureInfo.InvariantCulture);
            }

            if (exportRow.DispatchCountry != null)
            {
                worksheetRow.DispatchCountry = exportRow.DispatchCountry.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Removes every character of valueToParse that the first bracketed character class in
        /// regex does not allow; null or empty input is returned as is.
        /// </summary>
        private static string StripOutCharactersNotMatchingRegularExpression(string valueToParse, string regex)
        {
            if (string.IsNullOrEmpty(valueToParse))
            {
                return valueToParse;
            }

            // Takes the text from the first '[' through the first ']' inclusive; for the goods
            // description pattern this is the whole allowed class, without the anchors or the
            // {1,280} count, so no length limit is applied here.
            string substring = regex.Substring(regex.IndexOf('['), regex.IndexOf(']') - regex.IndexOf('[') + 1);
            // Index 1 is the character after the leading '^' anchor; for the goods description
            // pattern it is '[', so '^' is inserted after the opening bracket to negate the class,
            // giving [^A-Za-z0-9 ...].
            if (regex[1] != '^')
            {
                List<char> valuesToStrip = substring.ToList();
                valuesToStrip.Insert(1, '^');
                substring = new string(valuesToStrip.ToArray());
            }
            // With the negated class each match is one disallowed character, and replacing it with
            // an empty string deletes it.
            return Regex.Replace(valueToParse, substring, string.Empty);
        }

    }
}
