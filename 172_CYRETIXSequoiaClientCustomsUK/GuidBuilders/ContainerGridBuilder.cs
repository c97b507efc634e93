/*
 * Defines the columns and grid-wide switches of an editable grid of container numbers, bound to
 * the Number property of the container entity. ConfigureColumns and ConfigureGridSettings override
 * GridBuilderBase hooks, and neither reads state set by the other.
 */
using System;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ContainerGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            ContainerPropertyDescriptor containerDescriptor = EntityPropertyDescriptors.Container;

            String containerNumberName = Resources.ContainerContainerNumbersColumnCaption;
            // The mask accepts 1 to 17 characters drawn from upper-case letters, digits, space and
            // the listed punctuation. "ABCU 1234567" passes, while lower-case "abcu1234567" or an
            // 18-character entry is rejected.
            GridViewAdapter.AddColumn(containerNumberName, containerDescriptor.Number.Name, 250).DefaultPosition(0).Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,17}$").CreateColumn();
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
