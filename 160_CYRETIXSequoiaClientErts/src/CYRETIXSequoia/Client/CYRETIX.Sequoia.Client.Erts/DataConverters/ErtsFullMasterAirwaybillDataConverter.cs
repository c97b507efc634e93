/*
 * Supplies the text for an unbound grid column by combining an inventory record's prefix and
 * master air waybill number into one number string.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.BusinessLogic;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsFullMasterAirwaybillDataConverter : IGridDataConverter
    {
        /// <summary>
        /// Always false, which marks this column's converted values as not sortable.
        /// </summary>
        public bool CanSortResult
        {
            get { return false; }
        }

        /// <returns>A string containing the full MAWB in the format 123-45678901</returns>
        public object GetConvertedColumnData(object consignment)
        {
            var ertsInventory = consignment as ErtsInventory;

            // A null value or a row of any other type fails the as cast, and the method returns
            // null instead of throwing.
            if(ertsInventory == null)
            {
                return null;
            }

            return BusinessObjectHelper.CreateAirwaybillNumberString(ertsInventory.Prefix, ertsInventory.MasterAirwaybill);
        }
    }
}
