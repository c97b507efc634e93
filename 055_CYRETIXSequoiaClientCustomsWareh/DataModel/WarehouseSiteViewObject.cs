/*
 * Wraps a warehouse site lookup for display as 'ShortCode [Name]', for example 'MAIN [Main
 * warehouse]', or as an empty string when no site is set; ToString returns the same text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel
{
    public class WarehouseSiteViewObject
    {
        public string SiteName
        {
            get
            {
                return WarehouseSite != null
                   ? string.Format("{0} [{1}]", WarehouseSite.ShortCode, WarehouseSite.Name)
                   : string.Empty;
            }
        }

        public IWarehouseSiteLookup WarehouseSite { get; set; }

        public WarehouseSiteViewObject(IWarehouseSiteLookup warehouseSite)
        {
            WarehouseSite = warehouseSite;
        }

        public override string ToString()
        {
            return SiteName;
        }
    }
}
