/*
 * Drives three WinForms inputs the way a user or a saved query would: the valuation indicator
 * editor, a date and an integer query input, and a masked password box. Each test changes one
 * child control, found by name or type, and checks both the control and the value on the bound
 * item or presenter. The query presenters resolve their views and formatter from named Unity
 * registrations and are torn down at the end.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms;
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

        /// <summary>
        /// Searches nested child controls by name; Single throws when a name matches none or
        /// several, so a renamed radio fails loudly.
        /// </summary>
        private static CheckEdit Radio(Control editor, string name) => (CheckEdit)editor.Controls.Find(name, true).Single();

        private static string ReadSecure(SecureString secure)
        {
            // The finally zeroes and frees the unmanaged BSTR copy even if reading it throws.
            var bstr = Marshal.SecureStringToBSTR(secure);
            try { return Marshal.PtrToStringBSTR(bstr); }
            finally { Marshal.ZeroFreeBSTR(bstr); }
        }

        [Fact]
        public void ValuationIndicatorEditorShowsAndWritesTheFourIndicators()
        {
            // One character per indicator: the first '0' is expected to show as rad2OfGroup1, the
            // second '1' as rad1OfGroup2.
            var item = new StockItem { ValuationIndicators = "0110" };
            using (var editor = new ValuationIndicatorInnerEditor())
            {
                editor.SetBinding(new BindingSource { DataSource = new[] { item } });
                Assert.True(Radio(editor, "rad2OfGroup1").Checked);
                Assert.True(Radio(editor, "rad1OfGroup2").Checked);

                // choosing "applicable" for the first indicator unchecks its "not applicable" radio and updates the item
                Radio(editor, "rad1OfGroup1").Checked = true;

                Assert.False(Radio(editor, "rad2OfGroup1").Checked);
                // Only the first character flips from '0' to '1', so "0110" becomes "1110".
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
            // ValueExists passes the presenter itself, which the test keeps to check the sender.
            presenter.ValueExists += p => reported = p;
            var dateEdit = presenter.View.Controls.OfType<DateEdit>().Single();
            Assert.Equal("y", dateEdit.Properties.Mask.EditMask);
            Assert.False(presenter.IsComplete);

            // Setting EditValue is the only input, and it alone must make the presenter complete,
            // raise ValueExists and produce the date.
            dateEdit.EditValue = new DateTime(2026, 12, 1);

            Assert.True(presenter.IsComplete);
            Assert.Same(presenter, reported);
            Assert.Equal(new DateTime(2026, 12, 1), presenter.GetInputValues().Single());
            presenter.TearDown();
        }

        // The authentication dialog presets the password box and reads SecureText: the user typing on after the preset
        // password, and deleting again, must edit that password, not the mask characters shown for it
        [Fact]
        public void PasswordBoxKeepsAGivenPasswordWhenTheUserTypesOnAfterIt()
        {
            var password = new SecureString();
            foreach (var c in "abc") password.AppendChar(c);
            using (var box = new SecureTextBox { PasswordChar = '*' })
            {
                box.SecureText = password;

                // box.Text shows "***"; appending gives "***d", which must become "abcd" and not
                // the asterisks.
                box.Text = box.Text + "d";
                Assert.Equal("abcd", ReadSecure(box.SecureText));

                box.Text = box.Text.Substring(0, 3);
                Assert.Equal("abc", ReadSecure(box.SecureText));
            }
        }

        // Reloading a saved query feeds a whole-number argument back as the view handed it out (the spin edit's decimal):
        // the integer input must take it back instead of failing to cast it
        [Fact]
        public void IntegerInputTakesBackTheValueItGaveForASavedQuery()
        {
            var container = new UnityContainer();
            container.RegisterType<IQueryInputView, SingleIntegerInputView>("inputView:\\System.Int32");
            var typed = new SingleIntegerInputPresenter(container);
            typed.SetParentPresenter(null);
            // The spin edit holds a decimal, 42m, and that is what GetInputValues hands out for
            // saving.
            typed.View.Controls.OfType<SpinEdit>().Single().EditValue = 42m;
            var saved = typed.GetInputValues().ToList();
            typed.TearDown();

            var reloaded = new SingleIntegerInputPresenter(container);
            reloaded.SetParentPresenter(null);
            reloaded.SetInputValues(saved);

            // Convert.ToInt32 accepts either a decimal or an int, so only the value is checked,
            // not its boxed type.
            Assert.Equal(42, Convert.ToInt32(reloaded.GetInputValues().Single()));
            reloaded.TearDown();
        }
    }
}
