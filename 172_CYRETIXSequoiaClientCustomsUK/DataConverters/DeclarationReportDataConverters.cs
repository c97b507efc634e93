/*
 * Grid-cell formatters for a declaration report's tax lines, Ai statements, produced documents and
 * previous documents. Each formatter walks a list and writes one bracketed group per entry that
 * has its key field set, adding optional fields as space-separated label=value parts, then trims
 * the final comma. The header/item converters hold a flag fixed at construction that picks which
 * of the report's two lists to format, then delegate to a formatter built on each call. The
 * previous-document converter runs its own loop and brackets every entry. Rows that are not
 * reports produce empty text.
 */
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using DevExpress.Data;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    internal class DeclarationReportTaxLinesConverterImpl
    {
        /// <summary>
        /// Entries with an empty TaxType are dropped whole. For the rest, T= is written first and
        /// each other field is added in a fixed order, only if non-empty. Example: TaxType "A00",
        /// Amount "12.50" and all else empty gives "[T=A00 A=12.50]".
        /// </summary>
        public string GetFormattedDocumentString(IList<IDeclarationReportTaxLine> declarationReportTaxLines)
        {
            if (declarationReportTaxLines == null || !declarationReportTaxLines.Any())
                return string.Empty;

            var builder = new StringBuilder();

            foreach (var declaractionReportTaxLine in declarationReportTaxLines)
            {
                if (!string.IsNullOrEmpty(declaractionReportTaxLine.TaxType))
                {
                    builder.Append("[");
                    builder.Append(string.Format("T={0}", declaractionReportTaxLine.TaxType));

                    if (!string.IsNullOrEmpty(declaractionReportTaxLine.BaseAmount))
                    {
                        builder.Append(string.Format(" BA={0}", declaractionReportTaxLine.BaseAmount));
                    }

                    if (!string.IsNullOrEmpty(declaractionReportTaxLine.BaseQuantity))
                    {
                        builder.Append(string.Format(" BQ={0}", declaractionReportTaxLine.BaseQuantity));
                    }

                    if (!string.IsNullOrEmpty(declaractionReportTaxLine.TaxRate))
                    {
                        builder.Append(string.Format(" R={0}", declaractionReportTaxLine.TaxRate));
                    }

                    if (!string.IsNullOrEmpty(declaractionReportTaxLine.OverrideCode))
                    {
                        builder.Append(string.Format(" O={0}", declaractionReportTaxLine.OverrideCode));
                    }

                    if (!string.IsNullOrEmpty(declaractionReportTaxLine.Amount))
                    {
                        builder.Append(string.Format(" A={0}", declaractionReportTaxLine.Amount));
                    }

                    if (!string.IsNullOrEmpty(declaractionReportTaxLine.MethodOfPayment))
                    {
                        builder.Append(string.Format(" MOP={0}", declaractionReportTaxLine.MethodOfPayment));
                    }

                    builder.Append("],");
                }
            }

            // Non-empty only if some line had a TaxType; the trim then removes the single trailing
            // comma after the last "]".
            var resultString = builder.ToString();

            if (!string.IsNullOrEmpty(resultString))
                resultString = resultString.Trim(',');

            return resultString;
        }
    }

    public class DeclarationReportAiStatementConverter : IGridDataConverter
    {
        #region Instance Fields

        /// <summary>
        /// Set at construction: true formats HeaderAiStatements, false formats ItemAiStatements.
        /// </summary>
        private readonly bool m_IsHeader;

        #endregion

        #region Implementation of IGridDataConverter

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        #endregion

        #region Constructors

        public DeclarationReportAiStatementConverter(bool isHeader)
        {
            m_IsHeader = isHeader;
        }

        #endregion

        #region Implementation of IGridDataConverter

        /// <summary>
        /// Returns empty text when the row is not a report. Otherwise a new formatter is built on
        /// each call and applied to the list the flag selects.
        /// </summary>
        public object Convert(object rowData)
        {
            var report = rowData as IDeclarationReport;

            if (report == null)
                return string.Empty;

            var converter = new DeclarationReportAiStatementConverterImpl();

            if (m_IsHeader)
            {
                return converter.GetFormattedAiStatement(report.HeaderAiStatements);
            }

            return converter.GetFormattedAiStatement(report.ItemAiStatements);
        }

        #endregion
    }

    internal class DeclarationReportAiStatementConverterImpl
    {
        /// <summary>
        /// Each statement with a Code becomes "[Code]", or "[Code Text]" when Text is set.
        /// Statements without a Code are skipped even if they have Text. Two statements "X1"/"note"
        /// and "X2"/"" give "[X1 note],[X2]".
        /// </summary>
        public string GetFormattedAiStatement(IList<IDeclarationReportAiStatement> aiStatements)
        {
            if (aiStatements == null || !aiStatements.Any())
                return string.Empty;

            var builder = new StringBuilder();

            foreach (var aiStatement in aiStatements)
            {
                if (!string.IsNullOrEmpty(aiStatement.Code))
                {
                    builder.Append("[");
                    builder.Append(aiStatement.Code);

                    if (!string.IsNullOrEmpty(aiStatement.Text))
                    {
                        builder.Append(string.Format(" {0}", aiStatement.Text));
                    }

                    builder.Append("],");
                }
            }

            var resultString = builder.ToString();

            if (!string.IsNullOrEmpty(resultString))
                resultString = resultString.Trim(',');

            return resultString;
        }
    }

    public class DeclarationReportDocumentConverter : IGridDataConverter
    {
        #region Instance Fields

        /// <summary>
        /// Set at construction: picks HeaderDocuments when true and ItemDocuments when false.
        /// </summary>
        private readonly bool m_IsHeader;

        #endregion

        #region Implementation of IGridDataConverter

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        #endregion

        #region Constructors

        public DeclarationReportDocumentConverter(bool isHeader)
        {
            m_IsHeader = isHeader;
        }

        #endregion

        #region Implementation of IGridDataConverter

        /// <summary>
        /// Same flow as the statement converter: non-report rows give empty text, otherwise the
        /// selected list goes to a per-call formatter.
        /// </summary>
        public object Convert(object rowData)
        {
            var report = rowData as IDeclarationReport;

            if(report == null)
                return string.Empty;

            var documentConverter = new DeclarationReportDocumentConverterImpl();

            if (m_IsHeader)
            {
                return documentConverter.GetFormattedDocumentString(report.HeaderDocuments);
            }

            return documentConverter.GetFormattedDocumentString(report.ItemDocuments);
        }

        #endregion
    }

    internal class DeclarationReportDocumentConverterImpl
    {
        /// <summary>
        /// Documents without a Code are skipped. The others get St, Ref, Qty and Reason parts in
        /// that order, each only when non-empty. Code "C1", Status "S", Reference "R1" becomes "[C1
        /// St=S Ref=R1]".
        /// </summary>
        public string GetFormattedDocumentString(IList<IDeclarationReportProducedDocument> documents)
        {
            if (documents == null || !documents.Any())
                return string.Empty;

             var builder = new StringBuilder();

            foreach(var producedDocument in documents)
            {
                if (!string.IsNullOrEmpty(producedDocument.Code))
                {
                    builder.Append("[");
                    builder.Append(producedDocument.Code);

                    if (!string.IsNullOrEmpty(producedDocument.Status))
                    {
                        builder.Append(string.Format(" St={0}", producedDocument.Status));
                    }

                    if (!string.IsNullOrEmpty(producedDocument.Reference))
                    {
                        builder.Append(string.Format(" Ref={0}", producedDocument.Reference));
                    }
                    
                    if (!string.IsNullOrEmpty(producedDocument.Quantity))
                    {
                        builder.Append(string.Format(" Qty={0}", producedDocument.Quantity));
                    }

                    if (!string.IsNullOrEmpty(producedDocument.Reason))
                    {
                        builder.Append(string.Format(" Reason={0}", producedDocument.Reason));
                    }

                    builder.Append("],");
                }
            }

            var resultString = builder.ToString();

            if (!string.IsNullOrEmpty(resultString))
                resultString = resultString.Trim(',');

            return resultString;
        }
    }

    public class DeclarationReportPreviousDocumentConverter : IGridDataConverter
    {
        #region Implementation of IGridDataConverter

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        #endregion

        #region Implementation of IGridDataConverter

        /// <summary>
        /// Unlike the other formatters, this writes every previous document without checking a key
        /// field; Class and Type are always written and only Reference is optional. Class "Z", Type
        /// "X" and no Reference give "[Z-X]"; with Reference "123" the result is "[Z-X-123]". A
        /// null or empty list yields an empty string.
        /// </summary>
        public object Convert(object rowData)
        {
            var report = rowData as IDeclarationReport;

            if(report == null || report.ItemPreviousDocuments == null)
                return string.Empty;

            var builder = new StringBuilder();

            foreach(var previousDocument in report.ItemPreviousDocuments)
            {
                builder.Append("[");
                builder.Append(previousDocument.Class);
                builder.Append(string.Format("-{0}", previousDocument.Type));
                if (!string.IsNullOrEmpty(previousDocument.Reference))
                {
                    builder.Append(string.Format("-{0}", previousDocument.Reference));
                }
                builder.Append("],");
            }

            var resultString = builder.ToString();

            // The builder is empty only when the list had no entries, so the trim runs whenever at
            // least one "[...]," group was written.
            if (!string.IsNullOrEmpty(resultString))
                resultString = resultString.Trim(',');

            return resultString;
        }

        #endregion
    }
}
