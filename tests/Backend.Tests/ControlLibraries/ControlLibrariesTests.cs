using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.InputFormatters;
using CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ControlLibraries
{
    [Collection("Windows Forms")]
    public class ControlLibrariesTests
    {
        private class StockItem : IHostValuationIndicatorViewObject
        {
            public StockItem() { ValuationIndicatorViewObject = new ValuationIndicatorViewObject(this); }
            public string ValuationIndicators { get; set; }
            public ValuationIndicatorViewObject ValuationIndicatorViewObject { get; private set; }
        }

        private static CheckEdit Radio(Control editor, string name) => (CheckEdit)editor.Controls.Find(name, true).Single();

        [Fact]
        public void ValuationIndicatorEditorShowsAndWritesTheFourIndicators()
        {
            var item = new StockItem { ValuationIndicators = "0110" };
            using (var editor = new ValuationIndicatorInnerEditor())
            {
                editor.SetBinding(new BindingSource { DataSource = new[] { item } });
                Assert.True(Radio(editor, "rad2OfGroup1").Checked);
                Assert.True(Radio(editor, "rad1OfGroup2").Checked);

                // choosing "applicable" for the first indicator unchecks its "not applicable" radio and updates the item
                Radio(editor, "rad1OfGroup1").Checked = true;

                Assert.False(Radio(editor, "rad2OfGroup1").Checked);
                Assert.Equal("1110", item.ValuationIndicators);
            }
        }

        [Fact]
        public void DateInputTakesTheOperatorsFormatterAndReportsWhenADateIsGiven()
        {
            var container = new UnityContainer();
            container.RegisterType<IQueryInputView, SingleDateInputView>("inputView:\\singleDate");
            container.RegisterType<IQueryBuilderFormatter, MonthYearFormatter>("formatter:\\monthYearDate");
            var presenter = new SingleDateInputPresenter(container);
            presenter.SetFormatter("monthYearDate");
            presenter.SetParentPresenter(null);
            IQueryInputPresenter reported = null;
            presenter.ValueExists += p => reported = p;
            var dateEdit = presenter.View.Controls.OfType<DateEdit>().Single();
            Assert.Equal("y", dateEdit.Properties.Mask.EditMask);
            Assert.False(presenter.IsComplete);

            dateEdit.EditValue = new DateTime(2026, 12, 1);

            Assert.True(presenter.IsComplete);
            Assert.Same(presenter, reported);
            Assert.Equal(new DateTime(2026, 12, 1), presenter.GetInputValues().Single());
            presenter.TearDown();
        }
    }
}
