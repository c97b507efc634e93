/*
 * Supplies and wires up a text editor for the commodity code column of a declaration item grid.
 * GetRepository stores the persistence controller, sets a regular expression mask and hooks Enter,
 * Leave and EditValueChanged. Enter attaches a key handler that Leave removes, so '?' and '*' are
 * only intercepted while the cell editor has focus. '?' opens the customs tariff browser and
 * writes the chosen code back, '*' applies a favourite to the current item, and each edit resets
 * and recomputes the item's tariff flag and supplementary units. Dispose unhooks the repository
 * events and releases the editor.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
    /// <summary>
    /// Allows commodity code repository editor to display customs tariff.
    /// </summary>
    public class ImportCommodityCodeRepositoryHandler : IGetRepository, IDisposable
    {
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Assigned in GetRepository and used by ShowFavourites, so GetRepository must run before a
        /// favourite is chosen.
        /// </summary>
        private IPersistenceController m_PersistenceController;
        private readonly ICommoditySupplementaryUnitsSetter m_CommoditySupplementaryUnitsSetter;
        private ICustomsTariffServiceClientProxyFacade m_Proxy;

        protected IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// Resolved lazily on the first tariff lookup rather than in the constructor.
        /// </summary>
        protected IModalDialogService ModalDialogService { get; set; }

        private RepositoryItemTextEdit m_Repository = new RepositoryItemTextEdit();

        public ImportCommodityCodeRepositoryHandler(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            m_Proxy = UnityContainer.SafeResolve<ICustomsTariffServiceClientProxyFacade>();
            m_CommoditySupplementaryUnitsSetter = unityContainer.Resolve<ICommoditySupplementaryUnitsSetter>();
            m_MessageBoxService = unityContainer.Resolve<IMessageBoxService>();
        }

        public RepositoryItem GetRepository(IPersistenceController persistenceController, ILookupDialogService dialogService)
        {
            m_PersistenceController = persistenceController;
            m_Repository.Mask.MaskType = MaskType.RegEx;
            // The pattern accepts exactly ten digits or the literal DEL, and it goes through
            // RegexLibrary before becoming the editor mask.
            m_Repository.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(@"^[0-9]{10}$|^DEL$");
            m_Repository.Mask.UseMaskAsDisplayFormat = true;
            m_Repository.Enter += OnRepositoryEnter;
            m_Repository.Leave += OnRepositoryLeave;
            m_Repository.EditValueChanged += OnEditValueChanged;
            return m_Repository;
        }

        private void OnEditValueChanged(object sender, EventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null)
            {
                return;
            }
            // The editor's parent is the grid, whose data source is a BindingSource, and its
            // Current entry is the declaration item being edited.
            var declarationItem = ((BindingSource)((GridControl)(GridViewControl<DeclarationItem>)textEdit.Parent).DataSource).Current as DeclarationItem;
            if (declarationItem == null)
            {
                return;
            }
            // The flag is cleared first so it stays false for empty or short codes, and only a
            // full ten-character code triggers the tariff service check. For example, 01012100 has
            // eight characters, so the flag stays false while supplementary units are still
            // recalculated.
            declarationItem.TaricCommodityCodeExistsInTariff = false;
            var newCommodityCode = textEdit.EditValue as string;
            m_CommoditySupplementaryUnitsSetter.SetSupplementaryUnits(declarationItem, newCommodityCode, null, null);
            if (string.IsNullOrEmpty(newCommodityCode) || newCommodityCode.Length < 10)
            {
                return;
            }
            declarationItem.TaricCommodityCodeExistsInTariff = m_Proxy.IsValidCommodityCode(newCommodityCode);
        }

        private void OnRepositoryLeave(object sender, EventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null)
            {
                return;
            }
            // Detaching on leave stops the key handler from reacting once the editor loses focus.
            textEdit.KeyPress -= KeyPressEventHandler;
        }

        private void OnRepositoryEnter(object sender, EventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null)
            {
                return;
            }
            BindKeyPressEvent(textEdit);
        }

        private void BindKeyPressEvent(Control textEdit)
        {
            // Removing before adding keeps exactly one subscription even if Enter fires again
            // without a matching Leave.
            textEdit.KeyPress -= KeyPressEventHandler;
            textEdit.KeyPress += KeyPressEventHandler;
        }

        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '?':
                    // Marking the key handled keeps the '?' or '*' out of the code text itself.
                    e.Handled = true;
                    ShowCustomsTariff(sender as TextEdit);
                    break;
                case '*':
                    e.Handled = true;
                    ShowFavourites(sender);
                    break;
            }
        }

        private void ShowFavourites(object sender)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null)
            {
                return;
            }
            var declarationItem = ((BindingSource)((GridControl)(GridViewControl<DeclarationItem>)textEdit.Parent).DataSource).Current as DeclarationItem;
            var lookupDialogService = UnityContainer.Resolve<ILookupDialogService>();
            UpdateItemFromFavouriteManager.UpdateItemFromSelectedFavourite(declarationItem, m_PersistenceController, lookupDialogService, m_CommoditySupplementaryUnitsSetter, m_MessageBoxService);
        }

        private void ShowCustomsTariff(BaseEdit textEdit)
        {
            var authorisationService = UnityContainer.Resolve<IAuthorisationService>();
            // Users without the view-tariff permission get no dialog, but the key press is still
            // swallowed.
            if (!authorisationService.IsAuthorised("action://declaration/uk/viewTariff", null))
            {
                return;
            }
            if (ModalDialogService == null)
            {
                ModalDialogService = UnityContainer.Resolve<IModalDialogService>();
            }
            var viewModel = UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
            // The current cell value, or an empty string when it is null, is handed to the dialog
            // as its starting point.
            viewModel.SetupDialogPresenter(textEdit.EditValue == null ? string.Empty : textEdit.EditValue.ToString());
            object selectedRow;
            if (ModalDialogService.ShowDialog(viewModel, out selectedRow) != MessageDialogResult.Ok)
            {
                return;
            }
            var row = selectedRow as ITariffBrowserRow;
            // Cancelled dialogs, non-tariff rows and rows with an empty code leave the cell
            // unchanged.
            if (row == null || string.IsNullOrEmpty(row.CommodityCode))
            {
                return;
            }
            textEdit.EditValue = row.CommodityCode;
            var currentRow = ((BindingSource)((GridControl)(GridViewControl<DeclarationItem>)textEdit.Parent).DataSource).Current as DeclarationItem;
            if (currentRow != null)
            {
                // A code picked from the tariff browser is marked as existing in the tariff
                // without a service call. Supplementary units are set only when the setter accepts
                // the code as valid.
                currentRow.TaricCommodityCodeExistsInTariff = true;
                if (m_CommoditySupplementaryUnitsSetter.IsValidCommodityCode(row.CommodityCode))
                {
                    m_CommoditySupplementaryUnitsSetter.SetSupplementaryUnits(currentRow, row.CommodityCode, null, null);
                }
            }
        }

        public void Dispose()
        {
            if (m_Repository == null)
            {
                return;
            }
            m_Repository.Enter -= OnRepositoryEnter;
            m_Repository.Leave -= OnRepositoryLeave;
            m_Repository.EditValueChanged -= OnEditValueChanged;
            m_Repository.Dispose();
            // Setting the field to null makes any later Dispose call return early at the check
            // above.
            m_Repository = null;
        }        
    }
}
