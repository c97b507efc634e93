/*
 * Turns a declaration report's container list into one grid cell string such as "[C1],[C2]". The
 * grid-facing converter casts the row and returns empty text when the report or its list is
 * missing or empty. Otherwise it hands the list to the formatter class, which brackets each
 * non-empty entry.
 */
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using DevExpress.Data;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class DeclarationReportContainerConverterImpl
    {
        /// <summary>
        /// Writes "[x]," for each non-empty entry, then trims commas from the ends. For {"A", "",
        /// "B"} the builder holds "[A],[B]," and the result is "[A],[B]". Every piece starts with
        /// "[" and ends with "],", so the trim only ever removes that final comma.
        /// </summary>
        public string GetFormattedContainerString(IList<string> containers)
        {
            if (containers == null || !containers.Any())
                return string.Empty;

            var builder = new StringBuilder();

            foreach (var container in containers)
            {
                if (!string.IsNullOrEmpty(container))
                {
                    builder.Append("[");
                    builder.Append(container);
                    builder.Append("],");
                }
            }

            var resultString = builder.ToString();

            if (!string.IsNullOrEmpty(resultString))
                resultString = resultString.Trim(',');

            return resultString;
        }
    }

    internal class DeclarationReportContainersConverter : IGridDataConverter
    {
        #region Implementation of IGridDataConverter

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        #endregion

        #region Implementation of IGridDataConverter

        public object Convert(object rowData)
        {
            var report = rowData as IDeclarationReport;

            if(report == null || report.Containers == null || !report.Containers.Any())
                return string.Empty;

            var declarationReportContainers = new DeclarationReportContainerConverterImpl();

            return declarationReportContainers.GetFormattedContainerString(report.Containers);
        }

        #endregion
    }
}
