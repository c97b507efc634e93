namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Defines the view for AdditionalInformationView.
    /// </summary>
    public partial class AdditionalInformationView : BaseAsynchronousDataView, IAdditionalInformationView
    {
        #region IAdditionalInformationView implementation

        /// <summary>
        /// Sets the list view.
        /// </summary>
        /// <param name="viewToHost">The view to host.</param>
        public void SetListView(object viewToHost)
        {
            this.pnlListView.Controls.Clear();
            var control = (Control)viewToHost;

            this.pnlListView.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(IAdditionalInformationPresenter presenter)
        {
            this.BaseHostPresenter = presenter;
        }
        #endregion IAdditionalInformationView implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="AdditionalInformationView"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public AdditionalInformationView(IUnityContainer unityContainer) : base(unityContainer)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="T:System.Windows.Forms.UserControl"/> is reclaimed by garbage collection.
        /// </summary>
        /// <param name="disposing">Specifies whether to release managed and unmanaged resources or just unmanaged
        /// resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
