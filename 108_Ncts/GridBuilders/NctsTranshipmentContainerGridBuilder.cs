/*
 * Builds the editable grid of container numbers for an NCTS transhipment, with one column checked
 * by a character mask and settings for adding rows from the keyboard.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

   public class NctsTranshipmentContainerGridBuilder : GridBuilderBase
   {
      protected override void ConfigureColumns()
      {
         EntityPropertyDescriptors.NctsTranshipmentContainerPropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.NctsTranshipmentContainer;

         // The mask allows 1 to 17 characters drawn from capital letters, digits, space and the
         // listed punctuation. So "ABCU1234567" passes, while lowercase "abcu1234567" or an
         // 18-character value fails.
         GridViewAdapter
            .AddColumn(Resources.ContainerContainerNumbersColumnCaption, propertyDescriptor.ContainerNumber.Name, 130)
            .DefaultPosition(0)
            .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,17}$")
            .CreateColumn();
      }

      protected override void ConfigureGridSettings()
      {
         GridViewAdapter.AllowSort = false;
         GridViewAdapter.AllowColumnCustomisation = false;
         GridViewAdapter.AllowColumnFiltering = false;
         // This is an editable, single-selection grid with sorting off, so container numbers stay
         // in the order entered.
         GridViewAdapter.ReadOnly = false;
         GridViewAdapter.AllowGroupBy = false;
         GridViewAdapter.AllowMultipleRowSelect = false;
         GridViewAdapter.AllowBestFitOptions = false;
         GridViewAdapter.AllowNewRowOnDownArrow = true;
         GridViewAdapter.ShowBorder = true;
      }
   }
}
