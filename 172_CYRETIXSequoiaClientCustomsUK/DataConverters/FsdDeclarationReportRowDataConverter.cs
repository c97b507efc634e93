namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    using DevExpress.Data;

    /// <summary>
    /// Data converter to convert the FSD declaration report entity to a sinlge string
    /// </summary>
    public class FsdDeclarationReportRowDataConverter : IGridDataConverter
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
            return FsdDeclarationReportRowDataConverter.GetEntryNumber(rowData as IFsdDeclarationReportRow);
        }
        
        /// <summary>
        /// converts fsd row entity to a single string 
        /// </summary>
        /// <param name="fsdRow">An IFsdDeclarationReportRow interface</param>
        /// <returns>a string if sucessful, otherwise string.empty</returns>
        private static object GetEntryNumber(IFsdDeclarationReportRow fsdRow)
        {
            if (fsdRow == null)
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(fsdRow.EpuNumber) || string.IsNullOrEmpty(fsdRow.EntryNumber))
            {
                return string.Empty;
            }

            return string.Format(
                "{0}-{1}-{2}",
                fsdRow.EpuNumber.Length > 3 ? fsdRow.EpuNumber.Substring(0, 3) : fsdRow.EpuNumber.Trim(),
                fsdRow.EntryNumber.Trim(),
                fsdRow.EntryTime.ToShortDateString());
        }
    }
}
