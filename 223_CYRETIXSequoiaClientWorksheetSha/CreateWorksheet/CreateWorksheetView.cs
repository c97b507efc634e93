/*
 * Hosts the create-worksheet form and passes user input to its presenter. SetPresenter hands the
 * embedded account control's presenter to the presenter and binds the OK button to its create
 * command. SetDataSource binds the view object so the reference box edits it, and a type selection
 * writes its radio index into the same object. HostClosed forwards the host's close to the
 * presenter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet
{
    public partial class CreateWorksheetView : UserControl, ICreateWorksheetView, INotifyWindowClosed, IViewInfoProvider
    {
        private CreateWorksheetViewObject m_DataSource;

        public ICreateWorksheetPresenter Presenter { get; set; }

        public CreateWorksheetView()
        {
            InitializeComponent();
        }

        public void HostClosed()
        {
            if (Presenter != null)
            {
                Presenter.HostClosed();
            }
        }

        public void SetPresenter(ICreateWorksheetPresenter presenter)
        {
            Presenter = presenter;
            Presenter.CustomerPresenter = aevCustomer.Presenter;
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.SimpleButtonClickCommandBinder.Bind(Presenter.CreateWorksheetCommand, btnOk);
        }

        public void RemoveCdsWorksheetOptions()
        {
            // Matches are collected first and removed afterwards, so the items collection is not
            // changed while it is being enumerated.
            IList<RadioGroupItem> itemsToRemove = new List<RadioGroupItem>();
            foreach (RadioGroupItem groupItem in rgType.Properties.Items)
            {
                if(groupItem.Description.StartsWith("CDS", StringComparison.InvariantCultureIgnoreCase))
                    itemsToRemove.Add(groupItem);
            }
            foreach (var item in itemsToRemove)
            {
                rgType.Properties.Items.Remove(item);
            }
            // With the CDS items gone only two of the four options remain, so the width is halved:
            // 363 becomes 181.
            rgType.Width = rgType.Width / 2;
        }

        public void SetDataSource(object viewObject)
        {
            // Anything other than a CreateWorksheetViewObject, including null, is rejected with an
            // ArgumentException.
            m_DataSource = viewObject as CreateWorksheetViewObject;
            if (m_DataSource == null)
            {
                throw new ArgumentException("viewObject");
            }
            cbmWorksheet.BindingSource = new BindingSource { DataSource = m_DataSource };
        }
        /// <summary>
        /// Requested and minimum size are both 485 by 206, and the host is asked to show no
        /// maximise or minimise box.
        /// </summary>
        public IViewInfo GetViewInfo() {
            return new ViewInfo {{"info://viewTypeName", "view://createWorksheetDialog/"},
                                 {"info://caption", Resources.ImportIntoWorksheetViewCaption},
                                 {"info://requestedSize", new Size(485, 206)},
                                 {"info://minimumSize", new Size(485, 206)},
                                 {"info://showMaximiseBox", false},
                                 {"info://showMinimiseBox", false}
            };
        }
        private void OnTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes that happen before SetDataSource has bound a view object are
            // ignored.
            if (m_DataSource == null)
            {
                return;
            }

            // The index counts the items that remain, so Import is 2 with the CDS options present
            // but 0 after RemoveCdsWorksheetOptions.
            m_DataSource.WorksheetTypeOption = rgType.SelectedIndex;
        }
    }
}
