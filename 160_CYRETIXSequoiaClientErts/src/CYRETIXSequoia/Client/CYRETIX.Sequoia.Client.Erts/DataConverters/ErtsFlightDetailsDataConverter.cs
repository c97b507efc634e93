using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.BusinessLogic;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsFlightDetailsDataConverter : IGridDataConverter
    {
        public bool CanSortResult
        {
            get { return false; }
        }

        /// <param name="ertsInventoryRowObject"> The object returned from the datasource - this class must be able to cast to an <see cref="ErtsInventory"/> object.</param>
        /// <returns>A string containing the offpload flight and time and either the reciept or load flight and time. e.g. 'BA/BA212 O-12:06/11R-06:06'</returns>
        public object GetConvertedColumnData(object ertsInventoryRowObject)
        {
            var ertsInventory = ertsInventoryRowObject as ErtsInventory;

            if(ertsInventory == null)
            {
                return null;
            }
            
            return BusinessObjectHelper.CreateFlightTimeString(ertsInventory.OffloadFlight, ertsInventory.OffloadFlightDate) + 
                " / " +
                FlightManifestBusinessLogic.BuildFlightFormatString(
                ertsInventory.Receipt ?? ertsInventory.Load);
        }
    }
}
