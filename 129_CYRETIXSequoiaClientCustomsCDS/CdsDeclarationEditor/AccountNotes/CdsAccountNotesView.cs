using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Unity;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AccountNotes
{
    public partial class CdsAccountNotesView : BaseAsynchronousDataView, ICdsAccountNoteView
    {
        private ICdsAccountNotePresenter m_Presenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsAccountNotesView"/> class.
        /// </summary>
        /// <param name="unityContainer">Unity Container</param>
        public CdsAccountNotesView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set the GridControl Binding Source to the given BindingSource
        /// </summary>
        /// <param name="bindingSource">The new BindingSource for the Grid</param>
        public void SetBindingSource(BindingList<CrmAccountNoteViewObject> bindingSource)
        {
            // Fixing the rich edit control to allow embedded hyperlinks to be clicked
            colNotes.ColumnEdit = new RepositoryItemRichTextEdit {VerticalIndent = 2};
            gridControl1.DataSource = bindingSource;
        }

        /// <summary>
        /// Associate the given presenter with this view
        /// </summary>
        /// <param name="presenter">The presenter to associate with this view</param>
        public void SetPresenter(ICdsAccountNotePresenter presenter)
        {
            m_Presenter = presenter;
        }

        #region IViewInfoProvider Implementation

        /// <summary>
        /// Gets the view information for this view
        /// </summary>
        /// <returns>An IViewInfo instance that describes this view</returns>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo
                              {
                                  {"info://viewTypeName", "view://cdsDeclarationAccountNotesAlertView"},
                                  {"info://caption", Customs.CDS.Properties.Resources.CdsAccountNotesCaption},
                                  {"info://requestedSize", new Size(626, 276)},
                                  {"info://showMaximiseBox", false},
                                  {"info://showMinimiseBox", false},
                                  {"info://showInTaskBar", true}
                              };

            return viewInfo;
        }

        #endregion

        #region Help Methods

        /// <summary>
        /// Called when the OK button is clicked
        /// </summary>
        /// <param name="sender">The OK button</param>
        /// <param name="e">Event arguments</param>
        private void OnCloseForm(object sender, EventArgs e)
        {
            m_Presenter.CloseView.Execute(this);
        }

        #endregion
    }
}
