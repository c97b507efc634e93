/*
 * Provides a dialog body in which a presenter places a header control and a row grid control into
 * the two panels of a table layout. SetPresenter must be called before OK is clicked, because the
 * click runs the presenter's CreateTransitionalDataCommand. Cancel only returns
 * DialogResult.Cancel through its designer setting. GetViewInfo supplies the dialog's type name,
 * caption, requested size and window box flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
    public partial class TransitionalWorksheetDataEditorView : UserControl, ITransitionalDataView, IViewInfoProvider
    {
        public object BindingSource { get; set; }
        public ICreateTransitionalDataPresenter Presenter { get; set; }

        public TransitionalWorksheetDataEditorView()
        {
            InitializeComponent();
        }

        public void SetPresenter(ICreateTransitionalDataPresenter worksheetOrganisationalPresenter)
        {
            Presenter = worksheetOrganisationalPresenter;
        }

        /// <summary>
        /// Any existing header control is removed before the new one is docked to fill the panel,
        /// so the panel holds at most one child after each call.
        /// </summary>
        public void SetHeaderListView(Control controlToSet)
        {
            if (pnlWorksheetHeaders.Controls.Count > 0)
            {
                pnlWorksheetHeaders.Controls.Clear();
            }

            controlToSet.Dock = DockStyle.Fill;

            pnlWorksheetHeaders.Controls.Add(controlToSet);
        }

        /// <summary>
        /// This works the same way as SetHeaderListView but targets the grid panel.
        /// </summary>
        public void SetRowListView(Control controlToSet)
        {
            if (pnlGrid.Controls.Count > 0)
            {
                pnlGrid.Controls.Clear();
            }

            controlToSet.Dock = DockStyle.Fill;

            pnlGrid.Controls.Add(controlToSet);
        }

        public void SetTitleAndDescription(string title, string description)
        {
            dlgTitle.Title = title;
            dlgTitle.Description = description;
        }

        /// <summary>
        /// The command is run with a null parameter. If Presenter is still null at this point, the
        /// click fails.
        /// </summary>
        private void OnBtnOkClick(object sender, EventArgs e)
        {
            Presenter.CreateTransitionalDataCommand.Execute(null);
        }

        /// <summary>
        /// The requested size of 800 by 600 is passed as metadata. It differs from the designed
        /// control size of 1066 by 515.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo{{"info://viewTypeName", "view://createDeclarationFromWorksheetDialog/"},
                                  {"info://caption", Resources.TransitionalWorksheetDataEditorViewCaption},
                                  {"info://requestedSize", new Size(800, 600)},
                                  {"info://showMaximiseBox", false},
                                  {"info://showMinimiseBox", false}};
        }

        /// <summary>
        /// The explicit interface member forwards to the Validate method inherited from
        /// ContainerControl, which returns whether validation succeeded.
        /// </summary>
        bool ITransitionalDataView.Validate()
        {
            return this.Validate();
        }
    }
}
