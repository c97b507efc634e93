using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsShedDataConverter : IGridDataConverter
    {
        public bool CanSortResult
        {
            get { return false; }
        }

        /// <returns>A string containing the short shed code from the long shed of the passed in consignment.</returns>
        public object GetConvertedColumnData(object consignment)
        {
            var ertsInventory = consignment as ErtsInventory;

            if(ertsInventory == null)
            {
                return null;
            }

            return ErtsInventoryHelper.GetShortShedCode(ertsInventory.Shed);
        }
    }
}
