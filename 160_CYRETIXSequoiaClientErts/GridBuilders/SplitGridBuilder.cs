/*
 * Defines the editable grid of ErtsInventory split fields. Each column is bound by
 * property-descriptor name, with a caption, width and default position. Read-only columns also
 * drop out of the tab order, so Tab moves only through editable cells. The grid settings turn off
 * sorting, filtering, grouping and best-fit, allow one row selected at a time, and allow a new row
 * with the down arrow.
 */
namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
  #region Using Directives
  using DevExpress.XtraEditors.Mask;

  using CYRETIX.Sequoia.Client.Erts.Properties;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

  using CYRETIX.Sequoia.BusinessObjectModel;
  #endregion

  public class SplitGridBuilder : GridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      var consignmentPropertyDescriptor = EntityPropertyDescriptors.ErtsInventory;

      // Read-only together with TabStop(false) applies to the split reference, status description,
      // Status1, customs status and agent reference columns.
      GridViewAdapter
        .AddColumn(Resources.ConsignmentSplitCaption, consignmentPropertyDescriptor.AirWaybillSplitReference.Name, 50)
        .DefaultPosition(0)
        .DefaultVisible(true)
        .ReadOnly(true)
        .TabStop(false)
        .CreateColumn();

      // Allows one to four digits only. For example, "7" and "1234" pass, while "12345", "-1" and
      // an empty entry fail.
      GridViewAdapter
        .AddColumn(Resources.PiecesExpectedCaption, consignmentPropertyDescriptor.PiecesExpected.Name, 50)
        .DefaultPosition(10)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,4}$")
        .CreateColumn();

      // Up to five whole digits with an optional one- or two-digit fraction. For example,
      // "12345.67" and "0.5" pass, while "123456", "1.234" and ".5" fail.
      GridViewAdapter
        .AddColumn(Resources.GrossWeightCaption, consignmentPropertyDescriptor.GrossWeight.Name, 60)
        .DefaultPosition(20)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,5}(\\.([0-9]{1}|[0-9]{2}))?$")
        .CreateColumn();

      // The agent cell uses AgentRepositoryHandler's editor instead of a masked text box.
      GridViewAdapter
        .AddColumn(Resources.AgentCaption, consignmentPropertyDescriptor.Agent.Name, 70)
        .DefaultPosition(40)
        .DefaultVisible(true)
        .Repository(new AgentRepositoryHandler())
        .CreateColumn();

      // Allows uppercase letters, digits, spaces and hyphens, up to 100 characters, and also
      // allows an empty entry. For example, "BOX-12 A" passes and "box" fails.
      GridViewAdapter
        .AddColumn(Resources.PackageAndMarksCaption, consignmentPropertyDescriptor.PackagesAndMarks.Name, 180)
        .DefaultPosition(50)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\-]{0,100}$")
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.Status2Caption, consignmentPropertyDescriptor.Status2SetYesNo.Name, 50)
        .DefaultPosition(60)
        .DefaultVisible(true)
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.StatusDescriptionCaption, consignmentPropertyDescriptor.ErtsInventoryStatusDescription.Name, 180)
        .DefaultPosition(70)
        .DefaultVisible(true)
        .ReadOnly(true)
        .TabStop(false)
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.ReleaseNoteCommentsCaption, consignmentPropertyDescriptor.ReleaseNoteComments.Name, 125)
        .DefaultPosition(80)
        .DefaultVisible(true)
        .CreateColumn();
      

      GridViewAdapter
        .AddColumn(Resources.Status1Caption, consignmentPropertyDescriptor.Status1Set.Name, 100)
        .DefaultPosition(90)
        .DefaultVisible(true)
        .ReadOnly(true)
        .TabStop(false)
        .CreateColumn();

      GridViewAdapter
        .AddColumn(Resources.CustomsStatusCaption, consignmentPropertyDescriptor.CustomsStatus.Name, 200)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .ReadOnly(true)
        .TabStop(false)
        .CreateColumn();

      // Agent reference is hidden until a user turns it on through column customisation.
      GridViewAdapter
        .AddColumn(Resources.AgentReferenceCaption, consignmentPropertyDescriptor.AgentReference.Name, 120)
        .DefaultPosition(110)
        .DefaultVisible(false)
        .ReadOnly(true)
        .TabStop(false)
        .CreateColumn();
      
    }  

    /// <summary>
    /// Read-only is false at grid level, so only the columns marked ReadOnly above are locked.
    /// </summary>
    protected override void ConfigureGridSettings()
    {
      GridViewAdapter.AllowSort = false;
      GridViewAdapter.AllowColumnCustomisation = true;
      GridViewAdapter.AllowColumnFiltering = false;
      GridViewAdapter.ReadOnly = false;
      GridViewAdapter.AllowGroupBy = false;
      GridViewAdapter.AllowMultipleRowSelect = false;
      GridViewAdapter.AllowBestFitOptions = false;
      GridViewAdapter.AllowNewRowOnDownArrow = true;
    }
  }
}
