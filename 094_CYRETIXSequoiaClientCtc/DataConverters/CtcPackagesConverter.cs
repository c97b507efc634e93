/*
 * Supplies an integer grid column holding the total number of packages on a house consignment item
 * row.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DataConverters
{
	using System.Linq;

	using DevExpress.Data;

	using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

	public class CtcPackagesConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo => UnboundColumnType.Integer;

        public object Convert(object rowData)
        {
            var data = rowData as CtcHouseConsignmentItemViewObject;
            if (data == null)
            {
                return null;
            }

            var packages = data.Packages;
            // Other row types and items without packages give null rather than 0. For example,
            // packages of 3 and 5 give 8.
            if (packages == null || !packages.Any())
            {
                return null;
            }

            return packages.Sum(x => x.NumberOfPackages);
        }
	}
}
