/*
 * Supplies a grid cell editor for commodity codes: a text editor masked with the pattern
 * [A-Z0-9]{10}, where typing '?' opens a customs tariff dialog and copies the chosen code into the
 * cell. GetRepository configures and returns a single editor item and hooks its Enter and Leave
 * events. Entering a cell editor attaches the key handler, and leaving removes it. On each '?'
 * press, the authorisation service, dialog service and tariff presenter are resolved from the
 * Unity container. Dispose unhooks the item events and disposes the item.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Unity;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders.Repository
{
    public class CommodityCodeRepositoryHandler : ISequoiaEntityGetRepository, IDisposable
    {
        private readonly IUnityContainer m_UnityContainer;

        public CommodityCodeRepositoryHandler(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// A single item is created per handler and returned by every GetRepository call.
        /// </summary>
        private RepositoryItemTextEdit m_Repository = new RepositoryItemTextEdit();

        public RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
        {
            m_Repository.Mask.MaskType = MaskType.RegEx;
            m_Repository.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars("^[A-Z0-9]{10}$");
            // The mask also formats the value shown when the cell is not being edited.
            m_Repository.Mask.UseMaskAsDisplayFormat = true;

            m_Repository.Enter += OnRepositoryEnter;
            m_Repository.Leave += OnRepositoryLeave;

            return m_Repository;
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

        private void OnRepositoryLeave(object sender, EventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null)
            {
                return;
            }

            textEdit.KeyPress -= KeyPressEventHandler;
        }

        /// <summary>
        /// Removing before adding keeps at most one subscription per editor, even when Enter fires
        /// again without a matching Leave.
        /// </summary>
        private void BindKeyPressEvent(Control textEdit)
        {
            textEdit.KeyPress -= KeyPressEventHandler;
            textEdit.KeyPress += KeyPressEventHandler;
        }

        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('?'))
            {
                return;
            }

            // Marking the '?' as handled keeps it from being typed into the cell.
            e.Handled = true;

            ShowCustomsTariff(sender as TextEdit);
        }

        private void ShowCustomsTariff(TextEdit textEdit)
        {
            // Without the view-tariff action right, the '?' press is still swallowed, but nothing
            // opens.
            if (!m_UnityContainer.Resolve<IAuthorisationService>().IsAuthorised("action://declaration/uk/viewTariff", null))
            {
                return;
            }

            var dialogService = m_UnityContainer.Resolve<IModalDialogService>();
            var customsTariffPresenter = m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
            // A null cell value seeds the dialog with an empty string; any other value is passed
            // through ToString.
            customsTariffPresenter.SetupDialogPresenter(textEdit.EditValue == null ? string.Empty : textEdit.EditValue.ToString());

            object customsTariffResult;
            // Any result other than Ok leaves the cell unchanged. So does a result that is not a
            // tariff row or has an empty commodity code.
            if (dialogService.ShowDialog(customsTariffPresenter, out customsTariffResult) != MessageDialogResult.Ok)
            {
                return;
            }

            var tariffRow = customsTariffResult as ITariffBrowserRow;
            if (tariffRow == null || string.IsNullOrEmpty(tariffRow.CommodityCode))
            {
                return;
            }

            textEdit.EditValue = tariffRow.CommodityCode;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // The first Dispose sets the field to null, so a second call returns here.
            if (m_Repository == null)
            {
                return;
            }

            m_Repository.Enter -= OnRepositoryEnter;
            m_Repository.Leave -= OnRepositoryLeave;

            m_Repository.Dispose();
            m_Repository = null;
        }

        #endregion
    }
}
