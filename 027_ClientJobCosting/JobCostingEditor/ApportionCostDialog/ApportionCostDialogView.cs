namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ApportionCostDialog
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls.WinForms;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using Interface.Views;

    /// <summary>
    /// View used to present a dialog that allows the user to choose one of the modes for
    /// apportioning costs between jobs.
    /// </summary>
    public partial class ApportionCostDialogView : XtraUserControl, IApportionCostDialogView, IViewInfoProvider
    {
        public IApportionCostDialogPresenter Presenter { get; set; }

        public string MessageText
        {
            set
            {
                memDescription.Text = value;
                SetScrollBarVisibility();
            }
        }

        /// <summary>
        /// Default constructor for the view - calls into the generated code to initialise the form
        /// </summary>
        public ApportionCostDialogView()
        {     
            InitializeComponent();
        }


        #region IViewInfoProvider Members

        /// <summary>
        /// Called to determine any specific requirements of this view
        /// </summary>
        /// <returns>An <see cref="IViewInfo"/> object containing the specific requirements of this view</returns>
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();

            viewInfo.Add("info://requestedSize", new Size(439, 277));
            viewInfo.Add("info://minimumSize", new Size(439, 277));
            viewInfo.Add("info://caption", "Apportion Costs");
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://viewTypeName", "view://apportionCostDialogView");
            return viewInfo;

        }

        #endregion

        public void DisableGrossWeightOption()
        {
            btnGrossWeight.Enabled = false;    
        }


        /// <summary>
        /// Method to handle the event raised when the user wishes to apportion costs by the gross weight mode
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event being raised</param>
        private void OnGrossWeightButtonClicked(object sender, EventArgs e)
        {
            Presenter.GrossWeightOptionSelected();
        }


        /// <summary>
        /// Method invoked when the user opts to apportion costs equally between jobs
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event being raised</param>
        private void OnDistributeEquallyButtonClicked(object sender, EventArgs e)
        {
            Presenter.DistributeEquallyOptionSelected();
        }


        public void DisableChargeableWeightOption()
        {
            btnChargeableWeight.Enabled = false;
        }


        /// <summary>
        /// Method to handle the event raised when the user wishes to apportion costs by the chargeable weight mode
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event being raised</param>
        private void OnChargeableWeightButtonClicked(object sender, EventArgs e)
        {
            Presenter.ChargeableWeightOptionSelected();
        }


        /// <summary>
        /// Method to hide or show scroll bars if necessary
        /// </summary>
        /// <remarks>
        /// This method after most thought seems the only possible way of achieving the desired effect. Although the
        /// function of the form does not require a memo box with a scrollable view, the design requires a text box that
        /// fits perfectly within a three line panel. With the 'standard' memo box it would show a scrollbar and partially
        /// show the third line which could independently scroll whilst keeping the two preceding lines stationary. It might be 
        /// achievable through code, but it would have to be via a margin, which would cause the affect where the text is not
        /// centralised, but more importantly - when you resize the form, the margin does not keep a centralised position!
        /// 
        /// I would have loved to have come up with a better solution, but regardless of what is done, a memo box is not designed to
        /// be a centralised box, and therefore a result such as this is required. This is a decent method to keep the box correctly aligned
        /// of course, it does mean that that the memo box property will not reflect the real state of the scroll bars (which in this save 
        /// has worked in a different manner to how I would have hoped to achieve the result required)
        /// </remarks>
        private void SetScrollBarVisibility()
        {
            var memoeEditViewInfo = memDescription.GetViewInfo() as DevExpress.XtraEditors.ViewInfo.MemoEditViewInfo;

            if (null == memoeEditViewInfo)
            {
                return;
            }

            var cache = new GraphicsCache(memDescription.CreateGraphics());
            int requiredHeight = memoeEditViewInfo.CalcHeight(cache, memoeEditViewInfo.MaskBoxRect.Width);
            var measureInfo = new ObjectInfoArgs() { Bounds = new Rectangle(0, 0, memoeEditViewInfo.ClientRect.Width, requiredHeight) };
            Rectangle textEditArea = memoeEditViewInfo.BorderPainter.CalcBoundsByClientRectangle(measureInfo);
            cache.Dispose();

            memDescription.Properties.ScrollBars = (textEditArea.Height > memDescription.Height) ? ScrollBars.Vertical : ScrollBars.None;
        }
    }
}
