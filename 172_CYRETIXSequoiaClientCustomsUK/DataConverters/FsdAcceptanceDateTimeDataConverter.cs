namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    using DevExpress.Data;

    /// <summary>
    /// Data converter to convert the acceptence date/time from the FSD entity to a single string
    /// </summary>
    public class FsdAcceptanceDateTimeDataConverter : IGridDataConverter
    {
        /// <summary>
        /// determines how many columns this converter will produce
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        /// <summary>
        /// converts fsd row entity to a single string
        /// </summary>
        /// <param name="rowData">An instanced of IFsdDeclarationReportRow</param>
        /// <returns>A string if successful, otherwise string.empty</returns>
        public object Convert(object rowData)
        {
            return FsdAcceptanceDateTimeDataConverter.GetAcceptanceDate(rowData as IFsdDeclarationReportRow);
        }

        /// <summary>
        /// converts fsd row entity to a single string
        /// </summary>
        /// <param name="declaration">An IFsdDeclarationReportRow interface</param>
        /// <returns>a string if sucessful, otherwise string.empty</returns>
        private static string GetAcceptanceDate(IFsdDeclarationReportRow declaration)
        {
            if (declaration == null)
            {
                return string.Empty;
            }

            if (declaration.AcceptenceTime == DateTime.MinValue)
            {
                return string.Empty;
            }

            return string.Format(
                "{0} {1}",
                declaration.AcceptenceTime.ToString("dd/MM/yyyy"),
                declaration.AcceptenceTime.ToString("HH:mm"));
        }
    }
}
