/*
 * Builds an editable grid for sensitive goods entries, with a code column and a quantity column
 * bound through the SensitiveGoods property descriptor and masked by regular expressions. Grid
 * options match the other editable NCTS grids: no sorting, filtering, grouping, customisation,
 * best-fit or multi-row selection, with new rows on the down arrow.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for sensitive goods within the NCTS declaration concept.
    /// </summary>
    public class NctsSensitiveGoodsGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {            
            SensitiveGoodsPropertyDescriptor sensitiveGoods = EntityPropertyDescriptors.SensitiveGoods;
            // The code takes one or two digits, such as 7 or 12; 123 or any letter is refused.
            GridViewAdapter.AddColumn(Resources.SensitiveGoodsCodeColumnCaption, sensitiveGoods.Code.Name, 40)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,2}$")
                .CreateColumn();

            // The quantity binds to DisplayQuantity and accepts up to 8 integer digits with an
            // optional point followed by 1 to 3 decimals. So 12345678.125 passes, while 1.2345 and
            // "5." do not.
            GridViewAdapter.AddColumn(Resources.SensitiveGoodsQuantityColumnCaption, sensitiveGoods.DisplayQuantity.Name, 125)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,8}(\\.[0-9]{1,3})?$")
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;

            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;

            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
