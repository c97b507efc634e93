using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FensaFen.UI;
using FensaFen.UI.WinForms.DevExpressControls;
using Xunit;

namespace Backend.Tests.WinForms
{
  [Collection("Windows Forms")]
  public class XtraGridBindingTests
  {
    public class Shipment
    {
      public string Reference { get; set; }
      public bool Hazardous { get; set; }
      public DateTime Shipped { get; set; }
      public int? CarrierId { get; set; }
    }

    public class Carrier
    {
      public int Id { get; set; }
      public string Name { get; set; }
    }

    [Fact]
    public void DescriptorsBecomeColumnsWithEditorsChosenByTheirConverters()
    {
      var grid = new GridControl();
      var view = new GridView(grid);
      grid.MainView = view;
      var manager = new XtraGridBindingManager(view, new List<Shipment> { new Shipment { Reference = "S1" } });

      manager.Descriptors.Add("Ref.", "Reference");
      manager.Descriptors.Add("Hazardous", "Hazardous");
      var shipped = manager.Descriptors.Add("Shipped", "Shipped", new DateConverter("yyyy-MM-dd"));

      Assert.Equal(new[] { "Reference", "Hazardous", "Shipped" }, new[] { view.Columns[0].FieldName, view.Columns[1].FieldName, view.Columns[2].FieldName });
      Assert.Equal("Ref.", view.Columns[0].Caption);
      Assert.IsType<RepositoryItemTextEdit>(view.Columns[0].ColumnEdit);
      Assert.IsType<RepositoryItemCheckEdit>(view.Columns[1].ColumnEdit);
      Assert.IsType<RepositoryItemDateEdit>(view.Columns[2].ColumnEdit);
      Assert.Equal("2024-03-05", view.Columns[2].ColumnEdit.GetDisplayText(new DateTime(2024, 3, 5)));

      manager.Descriptors.Remove(shipped);
      Assert.Equal(2, view.Columns.Count);
    }

    [Fact]
    public void LookUpEditShowsTheListAndItsDeleteButtonClearsTheValue()
    {
      var carriers = new List<Carrier> { new Carrier { Id = 1, Name = "Air" }, new Carrier { Id = 2, Name = "Sea" } };
      var converter = new ListConverter(typeof(int?), carriers, "Name", "Id") { Editability = Editability.Nullable };
      var edit = new LookUpEdit();

      new LookUpEditDataBinder().InitializeControl(edit, new ViewDescriptor("Carrier", typeof(Shipment), "CarrierId", converter));
      edit.EditValue = 2;

      Assert.Equal("Sea", edit.Text);
      Assert.Equal(string.Empty, edit.Properties.NullText);
      var delete = edit.Properties.Buttons[0];
      Assert.Equal(ButtonPredefines.Delete, delete.Kind);
      edit.PerformClick(delete);
      Assert.Null(edit.EditValue);
    }
  }
}
