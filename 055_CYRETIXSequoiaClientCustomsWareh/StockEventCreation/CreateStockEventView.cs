/*
 * A WinForms list dialog that shows the stock event choices supplied by a presenter and reports
 * the user's pick back to it. SetDisplayValues must run first. It stores the presenter, binds the
 * list, and wires the OK button, double-click and the Enter key to the presenter's
 * ReturnValueSelectedCommand. The presenter then reads the chosen entry through GetSelectedText.
 * GetViewInfo gives the host the dialog's caption, sizes and window-box settings.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation
{
    public partial class CreateStockEventView : System.Windows.Forms.UserControl, ICreateStockEventView, INotifyWindowClosed, IViewInfoProvider
    {
        private ICreateStockEventDialogPresenter m_Presenter;

        public CreateStockEventView()
        {
            InitializeComponent();
        }

        #region ICreateStockEventView members

        public void SetDisplayValues(ICreateStockEventDialogPresenter createStockEventDialogPresenter, List<string> displayValues)
        {
            m_Presenter = createStockEventDialogPresenter;

            // The list is bound to plain strings, so each item's ToString is its display text.
            // GetSelectedText hands that text back for the presenter to match.
            lstStockEvents.DataSource = displayValues;
            lstStockEvents.DoubleClick += OnDoubleClick;
            lstStockEvents.KeyDown += OnKeyDown;

            SimpleButtonClickCommandBinder.Bind(m_Presenter.ReturnValueSelectedCommand, btnOk);
        }

        #endregion // ICreateStockEventView members

        /// <summary>
        /// The user can also press [Enter] to accept their option instead of clicking the accept button.
        /// </summary>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter reuses the double-click path. The null arguments are not read there.
                OnDoubleClick(null, null);
            }
        }

        private void OnDoubleClick(object sender, System.EventArgs e)
        {
            // Guarded so that double-click or Enter fires the command only when a row is selected.
            if (this.lstStockEvents.SelectedItem != null)
            {
                m_Presenter.ReturnValueSelectedCommand.Execute(null);
            }
        }

        public string GetSelectedText()
        {
            return (this.lstStockEvents.SelectedItem == null)
                     ? null
                     : this.lstStockEvents.SelectedItem.ToString();
        }
        
        #region IViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            // The requested and minimum sizes are both 300 by 250, below the 300 by 400 design
            // size. If the host applies them, the anchored list box shrinks while the buttons stay
            // at the bottom right.
            var viewInfo = new ViewInfo
                               {
                                   {"info://viewTypeName", "view://createStockRecordItemEvent/"},
                                   {"info://caption", Resources.CreateStockEventViewCaption},
                                   {"info://requestedSize", new System.Drawing.Size(300, 250)},
                                   {"info://minimumSize", new System.Drawing.Size(300, 250)},
                                   {"info://showMaximiseBox", false},
                                   {"info://showMinimiseBox", false}
                               };
            return viewInfo;
        }

        #endregion IViewInfoProvider Members

        public void HostClosed()
        {
            // The presenter is only known after SetDisplayValues, so a close that comes before
            // then is ignored.
            if (m_Presenter != null)
            {
                m_Presenter.HostClosed();
            }
        }
    }
}
