/*
 * User control for the new-arrival dialog, with two lookups (procedure type and NCTS profile)
 * bound to the view object through a control binding manager. The presenter supplies the binding
 * source and the list builders that fill the lookups. The OK button forwards to the presenter's
 * create command, and GetViewInfo gives the host its caption, size and window buttons.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalCreation
{
    // INctsArrivalCreationView: built from ArrivalCreation/INctsArrivalCreationPresenter.cs (same members, with the view interfaces the presenter uses)

    public partial class NctsArrivalCreationView : DevExpress.XtraEditors.XtraUserControl, INctsArrivalCreationView, CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed, IViewInfoProvider
    {
        #region Properties
        /// <summary>
        /// Assigned by the presenter's constructor; the click handler and HostClosed both require
        /// it.
        /// </summary>
        public INctsArrivalCreationPresenter Presenter { get; set; }
        #endregion

        #region Event Handlers

        public NctsArrivalCreationView()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The builder fills the lookup list of the matching binding descriptor in cbmNctsArrival.
        /// </summary>
        public void ApplyListBuilder(CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IListBuilder listBuilder)
        {
            listBuilder.BuildList(cbmNctsArrival);
        }

        /// <summary>
        /// Both lookups read and write the record behind this source.
        /// </summary>
        public void SetupBindings(BindingSource bindingSource)
        {
            cbmNctsArrival.BindingSource = bindingSource;
        }
        #endregion

        #region IViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo["info://viewTypeName"] = "view://ncts/arrivalCreationView/";
            viewInfo["info://caption"] = Properties.Resources.NewNctsArrivalDialogCaption;
            // The size is 450 by 220 and the window is neither maximisable nor minimisable.
            viewInfo["info://requestedSize"] = new System.Drawing.Size(450, 220);
            viewInfo["info://showMaximiseBox"] = false;
            viewInfo["info://showMinimiseBox"] = false;
            return viewInfo;
        }
        #endregion

        #region INotifyWindowClosed Members

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        #endregion

        #region Event Handlers

        private void CreateButtonClickHandler(object sender, EventArgs e)
        {
            // This raises the code in the presenter
            Presenter.CreateNewArrivalCommand.Execute(null);
        }
        #endregion

        #region INctsArrivalCreationView Members

        /// <summary>
        /// This forwards to ContainerControl.Validate, which returns false when a control's
        /// Validating handler cancels.
        /// </summary>
        bool INctsArrivalCreationView.Validate()
        {
            return this.Validate();
        }

        #endregion
    }
}
