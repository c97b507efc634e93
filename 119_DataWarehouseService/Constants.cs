/*
 * Holds the private inbound MSMQ queue path and the cache key prefix for declaration update times.
 */
namespace CYRETIX.Sequoia.DataWarehouseService
{
    public class Constants
    {
        public static string InboundMsMqQueueName = @".\private$\sequoiawarehouseserviceinbound";
        public static string CacheKeyForStoredDeclaration = @"DataWarehouse_Declaration_Updated_ID_";
    }
}
