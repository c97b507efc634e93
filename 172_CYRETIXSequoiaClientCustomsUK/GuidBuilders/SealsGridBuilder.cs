/*
 * Configures an editable single-column grid of seal numbers, bound through the Seal property
 * descriptor. Its grid settings are the same nine assignments, with the same values, as the
 * container grid, including AllowSort off and AllowNewRowOnDownArrow on.
 */
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class SealsGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            SealPropertyDescriptor sealDescriptor = EntityPropertyDescriptors.Seal;

            string sealNumberName = Resources.SealNumberColumnCaption;
            GridViewAdapter.AddColumn(
                sealNumberName, sealDescriptor.SealNumber.Name, 140)
                .DefaultPosition(0).DefaultVisible(true).Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,20}$").CreateColumn();
        }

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
