/*
 * A WinForms dialog body that turns user actions into presenter commands and holds no movement
 * state of its own. Picking a movement type, clicking OK, changing the consignor or consignee
 * account, or clicking their link labels each executes a matching command on Presenter. The LRN
 * textbox is bound through the binding manager to whatever BindingSource the presenter supplies in
 * SetupBindings. Presenter must be set before any UI event fires, because every handler
 * dereferences it. The account change handlers are only attached once ConfigureAccountPresenters
 * has run.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation
{
    public partial class TransitMovementCreationView : XtraUserControl, ITransitMovementCreationView, INotifyWindowClosed
    {
        #region Properties

        public ITransitMovementCreationPresenter Presenter { get; set; }

        #endregion


        #region Constructors

        public TransitMovementCreationView()
        {
            InitializeComponent();
        }

        #endregion


        #region ITransitMovementCreationView Implementation

        /// <summary>
        /// The binding manager maps txtLrn to NctsMovement.LocalReference, so after this the
        /// textbox edits the current object of the presenter's source.
        /// </summary>
        public void SetupBindings(BindingSource bindingSource)
        {
            cbmNewMovement.BindingSource = bindingSource;
        }

        /// <summary>
        /// The host reads these keys to frame the control; the requested size matches the 477 by
        /// 333 set in the designer.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://ncts/transitMovementCreationView/");
            viewInfo.Add("info://caption", Resources.NewNctsTransitMovementDialogCaption);
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(477, 333));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);

            return viewInfo;
        }

        /// <summary>
        /// Called by the host when its window closes, through INotifyWindowClosed, and passed
        /// straight on to the presenter.
        /// </summary>
        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        /// <summary>
        /// Each call adds the handlers again, so calling it twice would run each account command
        /// twice per change.
        /// </summary>
        public void ConfigureAccountPresenters(IUnityContainer unityContainer,
                                               IPersistenceController persistenceController)
        {
            acvConsignor.Presenter.Configure(unityContainer, persistenceController);
            acvConsignor.AccountChanged += OnConsignorAccountChanged;

            acvConsignee.Presenter.Configure(unityContainer, persistenceController);
            acvConsignee.AccountChanged += OnConsigneeAccountChanged;
        }

        /// <summary>
        /// Index 1 is the Declaration item in designer order, leaving only Arrival at index 0; a
        /// second call would throw ArgumentOutOfRangeException.
        /// </summary>
        public void HideDeclarationOption()
        {
            lstMovementTypes.Items.RemoveAt(1);
        }

        /// <summary>
        /// Lets the presenter trigger WinForms validation through the view interface without
        /// depending on the control type.
        /// </summary>
        bool ITransitMovementCreationView.Validate()
        {
            return base.Validate();
        }

        #endregion

        private void OnConsignorAccountChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            Presenter.ConsignorChangedCommand.Execute(e.Data);
        }

        private void OnConsigneeAccountChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            Presenter.ConsigneeChangedCommand.Execute(e.Data);
        }

        private void OnBtnCreateClick(object sender, EventArgs e)
        {
            Presenter.CreateNewTransitMovementCommand.Execute(null);
        }

        /// <summary>
        /// The event also fires when an item is deselected, and then None is sent, so the presenter
        /// sees None whenever no item is selected.
        /// </summary>
        private void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            NctsMovementType selectedType = NctsMovementType.None;

            if (e.IsSelected)
            {
                // Indexes follow the designer's item order: 0 is Arrival and 1 is Declaration.
                switch (e.ItemIndex)
                {
                    case 0:
                        selectedType = NctsMovementType.Arrival;
                        break;
                    case 1:
                        selectedType = NctsMovementType.Declaration;
                        break;
                    default:
                        selectedType = NctsMovementType.None;
                        break;
                }
            }
            Presenter.MovementTypeSelectedCommand.Execute(selectedType);
        }

        private void OnConsignorLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewConsignorCommand.Execute(null);
        }

        private void OnConsigneeLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);
        }
    }
}
