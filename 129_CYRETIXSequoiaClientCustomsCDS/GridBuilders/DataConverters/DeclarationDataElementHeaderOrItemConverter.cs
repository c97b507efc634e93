/*
 * Turns a grid row into a text label telling whether a CDS declaration data element is
 * header-level, item-level or both, for a string unbound column. A null row or one of another type
 * shows an empty cell.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders.DataConverters
{
    public class DeclarationDataElementHeaderOrItemConverter : IGridDataConverter
    {
        #region Implementation of IGridDataConverter

        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get { return DevExpress.Data.UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var refDataElement = rowData as ICdsDeclarationDataElement;
            if (refDataElement == null)
            {
                return string.Empty;
            }

            if (refDataElement.IsHeader && !refDataElement.IsItem)
                return "Header";

            if (refDataElement.IsItem && !refDataElement.IsHeader)
                return "Item";

            // Every other flag combination lands here, so an element with neither IsHeader nor
            // IsItem set is also labelled "Both".
            return "Both";
        }

        #endregion
    }
}
