namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ApportionCostDialog
{
    using Common.Domain.Enum;
    using Composite.WinForms.Events;
    using Microsoft.Practices.Composite.Regions;
    using Interface.Services;

    /// <summary>
    /// Dialog presenter that is used to allow the user to choose the method of apportioning costs.
    /// </summary>
    public class ApportionCostDialogPresenter : IApportionCostDialogPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Stored the mode value depending upon what the user chooses
        /// </summary>
        private ApportionmentMode m_SelectedMode;
        private IApportionCostDialogView m_View;

        object IModalDialogPresenter.View
        {
            get { return m_View; }
        }

        /// <summary>
        /// Gets or sets the region manager for preparing hosting regions where required in the dialog.
        /// </summary>
        /// <value>The region manager.</value>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// The ICommand instance used to accept changes.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// The ICommand instance used to cancel.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        public bool DisableApportionmentByGrossWeight
        {
            set
            {
                if (value)
                {
                    m_View.DisableGrossWeightOption();
                }
            }
        }

        public string GrossWeightApportionmentNotAvailableText
        {
            set
            {
                m_View.MessageText = value;
            }
        }

        public bool DisableApportionmentByChargeableWeight
        {
            set
            {
                if (value)
                {
                    m_View.DisableChargeableWeightOption();
                }
            }
        }

        public string ChargeableWeightApportionmentNotAvailableText
        {
            set
            {
                m_View.MessageText = value;
            }
        }


        /// <summary>
        /// Constructor that takes a view and sets up the presenter to handle events from it.
        /// </summary>
        public ApportionCostDialogPresenter(IApportionCostDialogView view)
        {
            m_View = view;
            m_View.Presenter = this;
            m_SelectedMode = ApportionmentMode.NotSet;            
        }


        /// <summary>
        /// Method invoked when the user opts to apportion costs by the gross weight mode
        /// </summary>
        public void GrossWeightOptionSelected()
        {
            m_SelectedMode = ApportionmentMode.GrossWeight;

            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Method called when the user chooses to apportion costs equally between the selected jobs
        /// </summary>
        public void DistributeEquallyOptionSelected()
        {
            m_SelectedMode = ApportionmentMode.Equally;

            AcceptCommand.Execute(null);
        }


        public object GetDialogOutput()
        {
            return m_SelectedMode;
        }


        /// <summary>
        /// Method called when the user chooses to apportion costs via chargeable weight
        /// </summary>
        public void ChargeableWeightOptionSelected()
        {
            m_SelectedMode = ApportionmentMode.ChargeableWeight;

            AcceptCommand.Execute(null);
        }
    }
}
