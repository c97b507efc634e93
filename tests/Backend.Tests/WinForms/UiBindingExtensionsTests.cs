using CYRETIX.Common.Winforms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Xunit;

namespace Backend.Tests.WinForms
{
  [Collection("Windows Forms")]
  public class UiBindingExtensionsTests
  {
    public class Invoice
    {
      public decimal? Amount { get; set; }
    }

    [Fact]
    public void FormattedBindingOfATextEditSetsANumericMaskShownAsDisplayFormat()
    {
      var edit = new TextEdit();

      edit.Bind(new Invoice { Amount = 12.5m }, x => x.Amount, new UiBindingOptions { FormatString = "0.00" });

      Assert.Equal("EditValue", edit.DataBindings[0].PropertyName);
      Assert.Equal(MaskType.Numeric, edit.Properties.Mask.MaskType);
      Assert.True(edit.Properties.Mask.UseMaskAsDisplayFormat);
      Assert.Equal(DefaultBoolean.True, edit.Properties.AllowNullInput);
      Assert.Equal("3.00", edit.Properties.GetDisplayText(3m));
    }
  }
}
