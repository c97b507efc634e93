/*
 * Grid converter that shows a DeclarationSearch's IsTraderDressRehearsal flag as the text "True"
 * or "False".
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class TestDeclarationDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Any row that is not a DeclarationSearch, including null, gives an empty string rather
        /// than "False".
        /// </summary>
        public object Convert(object rowData)
        {
            var declarationSearch = rowData as DeclarationSearch;
            if (declarationSearch != null)
            {
                return declarationSearch.IsTraderDressRehearsal ? "True" : "False";
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Declares string output, which matches the text values Convert returns.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }
    }
}
