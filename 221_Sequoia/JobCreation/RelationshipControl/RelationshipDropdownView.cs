using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
  /// <summary>
  /// The relationship control view containing a list of relationships to pick from
  /// </summary>
  public partial class RelationshipDropdownView : XtraUserControl, IRelationshipDropdownView
  {
    /// <summary>
    /// The presenter for this control
    /// </summary>
    public IRelationshipLookupControlPresenter Presenter { get; set; }

    /// <summary>
    /// The rows selected in the list of relationships
    /// </summary>
    public List<object> SelectedRows
    {
      get
      {
        var selectedObjects = new List<object>();

        foreach (int rowHandle in gvRelationships.GetSelectedRows())
          if (gvRelationships.GetRow(rowHandle) != null)
            selectedObjects.Add(gvRelationships.GetRow(rowHandle));

        return selectedObjects;
      }
    }
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public RelationshipDropdownView()
    {
      InitializeComponent();
    }

    #endregion

    #region IRelationshipDropdownView implementation

    /// <summary>
    /// Sets whether or not the relationships can be displayed.
    /// </summary>
    /// <param name="show"></param>
    public void SetUnableToDisplay (bool show)
    {
      grdCustomerRelationships.Visible = !show;
      lblNoCustomerSet.Visible = show;
    }

    /// <summary>
    /// Sets the binding source for the list of relationships to display in the view.
    /// </summary>
    /// <param name="dropDownViewBindingSource">The binding source that lists the relationships retrieved for the customer</param>
    public void SetBindingSource(BindingSource dropDownViewBindingSource)
    {
      gbmCustomerRelationships.BindingSource = dropDownViewBindingSource;
    }

    /// <summary>
    /// Filters the consignee column in the grid to either show all consignees or filter by what the user has started typing.
    /// </summary>
    /// <param name="consigneeText"></param>
    public void FilterConsignee (string consigneeText)
    {
      string filterString = "[Consignee.ShortCode] Like '" + consigneeText.Trim().Replace("'", "''") + "%'";
      colConsignee.FilterInfo = new ColumnFilterInfo(filterString);
    }

    /// <summary>
    /// Filters the Consignor column in the grid to either show all Consignors or filter by what the user has started typing.
    /// </summary>
    /// <param name="consignorText"></param>
    public void FilterConsignor (string consignorText)
    {
      string filterString = "[Consignor.ShortCode] Like '" + consignorText.Trim().Replace("'", "''") + "%'";
      colConsignor.FilterInfo = new ColumnFilterInfo(filterString);
    }

    #endregion

    #region Event Handling

    /// <summary>
    /// Handles the key down 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnGridViewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Up && gvRelationships.IsFirstRow)
        Presenter.SetFocusToParentControlCommand.Execute (null);

      if (e.KeyCode == Keys.Return)
        Presenter.AccountRelationshipSelectedCommand.Execute(SelectedRows);
    }

    private void OnGridViewMouseDown(object sender, MouseEventArgs args)
    {
      if (args.Button == MouseButtons.Left && args.Clicks == 2 && GridClicked(args.Location))
        Presenter.AccountRelationshipSelectedCommand.Execute(SelectedRows);
    }

    private bool GridClicked(System.Drawing.Point clickedPoint)
    {
      return gvRelationships.CalcHitInfo(clickedPoint).RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle &&
        (gvRelationships.CalcHitInfo(clickedPoint).HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell ||
        gvRelationships.CalcHitInfo(clickedPoint).HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator);
    }
    #endregion
  }
}
