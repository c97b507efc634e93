/*
 * Reads a worksheet XML document from a stream, checks it against the worksheet schema, and turns
 * it into a worksheet header entity that holds its rows. TranslateWorksheet runs the steps in
 * order: read all text, validate, deserialize, build the header, then append import rows followed
 * by export rows. Each row is created through the domain entity factory, filled by name-matched
 * property copying plus explicit conversions, linked back to its header, and cleaned field by
 * field. A schema error or a bad line number stops the whole translation, so no partial header is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using IWorksheetRow = CYRETIX.Sequoia.Common.Domain.Entities.Worksheet.IWorksheetRow;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Worksheet.Translators.Translator
{
    internal class XmlWorksheetTranslator : WorksheetTranslatorBase, IWorksheetTranslator
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlDocumentValidator m_XmlDocumentValidator;
        /// <summary>
        /// This must be set before TranslateWorksheet is called; it is read there once and then
        /// closed.
        /// </summary>
        internal Stream StreamToParse { get; set; }

        public XmlWorksheetTranslator(IDomainEntitiesProvider domainEntitiesProvider, IXmlDocumentValidator xmlDocumentValidator)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlDocumentValidator = xmlDocumentValidator;
        }

        public IWorksheetHeader TranslateWorksheet()
        {
            Check.PropertyNotNull(StreamToParse, "StreamToParse");
            var xml = GetStreamContent(StreamToParse);

            // Validation runs on the raw text before deserialization, so the deserializer only
            // sees schema-valid XML; the schema name, a namespace-style prefix and this assembly
            // are passed to the validator.
            var errorStrings = m_XmlDocumentValidator.ValidateXml(xml, "Worksheet.xsd", "CYRETIX.Sequoia.Worksheet.Translators.Schemas.", System.Reflection.Assembly.GetExecutingAssembly());

            if (errorStrings.Count > 0)
            {
                var builder = new StringBuilder();
                builder.AppendLine("Validation failed with the following errors:");
                errorStrings.ForEach(error =>
                {
                    builder.AppendLine(error);
                });

                // All messages go into a single exception, one per line under a heading, so the
                // caller sees every schema error at once.
                throw new XmlSchemaValidationException(builder.ToString());
            }

            var worksheet = GetWorksheet(xml);

            var worksheetHeader = ParseWorksheetHeader(worksheet);
            // The list is created here because rows are appended afterwards; import rows land
            // before export rows whatever their order in the document.
            worksheetHeader.WorksheetRows = new List<IWorksheetRow>();

            GetImportRows(worksheet, worksheetHeader).ForEach(worksheetHeader.WorksheetRows.Add);
            GetExportRows(worksheet, worksheetHeader).ForEach(worksheetHeader.WorksheetRows.Add);

            return worksheetHeader;
        }

        private List<IWorksheetRow> GetImportRows(worksheet worksheet, IWorksheetHeader worksheetHeader)
        {
            var worksheetRows = new List<IWorksheetRow>();

            // Only elements of type importRow are taken here; export rows are handled separately
            // but get the same Parent and sanitising rules.
            worksheet.WorksheetRows.ToList().Where(row => row is importRow).Cast<importRow>().ToList().ForEach(row =>
            {
                var newRow = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>();
                newRow.InjectFrom(row);
                // These source names differ in case from the entity's, so name-matched copying by
                // InjectFrom leaves them unset and they are copied by hand.
                newRow.VatMethodOfPayment = row.vatMethodOfPayment;
                newRow.DutyMethodOfPayment = row.dutyMethodOfPayment;
                newRow.Parent = worksheetHeader;

                // A missing or empty line number aborts the whole translation, and a non-numeric
                // one makes int.Parse throw a FormatException.
                if (string.IsNullOrEmpty(row.LineNumber))
                {
                    throw new Exception("LineNumber must be specified on each row");
                }

                newRow.LineNumber = int.Parse(row.LineNumber);
                // A blank package count becomes null rather than zero; for example, "12" gives 12
                // and "" gives null.
                newRow.PackagesNumberOf = string.IsNullOrEmpty(row.PackagesNumberOf) ? (int?)null : int.Parse(row.PackagesNumberOf);

                newRow.LineNumber = int.Parse(row.LineNumber);
                newRow.PackagesNumberOf = string.IsNullOrEmpty(row.PackagesNumberOf) ? (int?)null : int.Parse(row.PackagesNumberOf);

                SanitiseWorksheetRow(newRow);

                worksheetRows.Add(newRow);
            });

            return worksheetRows;
        }

        private List<IWorksheetRow> GetExportRows(worksheet worksheet, IWorksheetHeader worksheetHeader)
        {
            var worksheetRows = new List<IWorksheetRow>();
            worksheet.WorksheetRows.ToList().Where(row => row is exportRow).Cast<exportRow>().ToList().ForEach(row =>
            {
                var newRow = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>();
                newRow.InjectFrom(row);
                newRow.Parent = worksheetHeader;

                if (string.IsNullOrEmpty(row.LineNumber))
                {
                    throw new Exception("LineNumber must be specified on each row");
                }

                newRow.LineNumber = int.Parse(row.LineNumber);
                newRow.PackagesNumberOf = string.IsNullOrEmpty(row.PackagesNumberOf) ? (int?)null : int.Parse(row.PackagesNumberOf);

                SanitiseWorksheetRow(newRow);

                worksheetRows.Add(newRow);
            });

            return worksheetRows;
        }

        /// <summary>
        /// Ensure that the value of each row matches the relevant data fields in the database,
        /// and is of the required length
        /// </summary>
        private void SanitiseWorksheetRow(IWorksheetRow newRow)
        {
            // Each field's pattern repeats its truncation length: for example, ConsignorName gets
            // ^[...]{1,35}$ and is cut to 35 characters, and GoodsDescription is cut to 280. Post
            // codes use {0,9}, so an empty value fits their pattern, while every other field needs
            // at least one character.
            const string AllowedChars = @"A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>";            
            // Truncation applies to the string that the filtering step returns.
            newRow.GoodsDescription = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.GoodsDescription, @"^[" + AllowedChars + "]" + "{1,280}$"), 280);
            newRow.ConsignorName = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsignorName, @"^[" + AllowedChars + "]" + "{1,35}$"), 35);
            newRow.ConsignorStreet = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsignorStreet, @"^[" + AllowedChars + "]" + "{1,35}$"), 35);
            newRow.ConsignorCity = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsignorCity, @"^[" + AllowedChars + "]" + "{1,35}$"), 35);
            newRow.ConsignorPostCode = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsignorPostCode, @"^[" + AllowedChars + "]" + "{0,9}$"), 9);
            newRow.ConsigneeName = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsigneeName, @"^[" + AllowedChars + "]" + "{1,35}$"), 35);
            newRow.ConsigneeStreet = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsigneeStreet, @"^[" + AllowedChars + "]" + "{1,35}$"), 35);
            newRow.ConsigneeCity = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsigneeCity, @"^[" + AllowedChars + "]" + "{1,35}$"), 35);
            newRow.ConsigneePostCode = TruncateString(StripOutCharactersNotMatchingRegularExpression(newRow.ConsigneePostCode, @"^[" + AllowedChars + "]" + "{0,9}$"), 9);
        }

        private IWorksheetHeader ParseWorksheetHeader(worksheet worksheet)
        {
            var worksheetHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>();
            worksheetHeader.InjectFrom(worksheet);
            // NetMass is converted only when the document supplies one; otherwise the entity keeps
            // whatever value the factory gave it.
            if (worksheet.NetMassSpecified)
            {
                worksheetHeader.NetMass = Convert.ToDecimal(worksheet.NetMass);
            }
            // Apportioning by value is switched on exactly when a net mass is present.
            worksheetHeader.ApportionNetMassByValue = worksheet.NetMassSpecified;
            // Import maps to "Import", and every other worksheet type value maps to "Export".
            worksheetHeader.WorksheetType = worksheet.WorksheetType == worksheetWorksheetType.Import ? "Import" : "Export";
            // The two sides name this property differently, so name-matched copying misses it.
            worksheetHeader.TransportIdentifier = worksheet.TransportIdentity;
            return worksheetHeader;
        }

        private worksheet GetWorksheet(string xml)
        {
            return Utilities.DeserializeFromXml<worksheet>(xml);
        }

        private string GetStreamContent(Stream stream)
        {
            // Disposing the StreamReader also closes the passed stream, so a translator can read
            // its StreamToParse only once.
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
