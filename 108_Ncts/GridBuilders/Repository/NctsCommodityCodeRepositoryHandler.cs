/*
 * Supplies a text editor for commodity codes that opens a customs tariff browser when '?' is
 * typed. GetRepository sets the mask and hooks Enter and Leave on the repository item. Entering an
 * editor attaches a KeyPress handler and leaving detaches it, so only the focused editor listens.
 * A '?' resolves a tariff dialog presenter from the Unity container, seeds it with the current
 * text, and writes the chosen code back on OK.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using Microsoft.Practices.Unity;
using System;
using DevExpress.XtraEditors.Mask;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
    public class NctsCommodityCodeRepositoryHandler : IGetRepository, IDisposable
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IModalDialogService ModalDialogService { get; set; }

        /// <summary>
        /// One repository item is created per handler and returned from every GetRepository call.
        /// Dispose releases it and sets the field to null, so GetRepository must not be called
        /// after Dispose.
        /// </summary>
        private RepositoryItemTextEdit m_Repository = new RepositoryItemTextEdit();

        public NctsCommodityCodeRepositoryHandler(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        public RepositoryItem GetRepository(IPersistenceController persistenceController,
                                            ILookupDialogService dialogService)
        {
            m_Repository.Mask.MaskType = MaskType.RegEx;
            // The mask accepts either exactly eight digits or the literal DEL. The pattern goes
            // through RegexLibrary.RemoveCaratAndDollars before it is used.
            m_Repository.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(@"^[0-9]{8}$|^DEL$");
            m_Repository.Mask.UseMaskAsDisplayFormat = true;

            m_Repository.Enter += OnRepositoryEnter;
            m_Repository.Leave += OnRepositoryLeave;

            return m_Repository;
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
            // Removing the handler before adding it keeps it attached only once, even if Enter
            // fires again without a Leave in between.
            textEdit.KeyPress -= KeyPressEventHandler;
            textEdit.KeyPress += KeyPressEventHandler;
        }

        private void KeyPressEventHandler(Object sender, KeyPressEventArgs e)
        {
            var pressedKey = e.KeyChar;

            if (pressedKey == '?')
            {
                // Marking the key handled keeps the '?' out of the text before the dialog opens.
                e.Handled = true;

                ShowCustomsTariff(sender as TextEdit);
            }
        }

        private void ShowCustomsTariff(BaseEdit textEdit)
        {
            // The service is resolved on first use and then reused; a value already assigned
            // through the protected setter is kept.
            if (ModalDialogService == null)
            {
                ModalDialogService = UnityContainer.Resolve<IModalDialogService>();
            }

            var customsTariffDialogPresenter = UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
            customsTariffDialogPresenter.SetupDialogPresenter(textEdit.Text);

            object updatedEntity;

            var result = ModalDialogService.ShowDialog(customsTariffDialogPresenter, out updatedEntity);

            if (result != MessageDialogResult.OK)
            {
                return;
            }

            // A non-OK result, a selection that is not a tariff row, or an empty code leaves the
            // text unchanged. Otherwise a code such as 8471300000 becomes 84713000, and a shorter
            // code is used whole.
            var updatedTariffBrowserRow = updatedEntity as ITariffBrowserRow;

            if (updatedTariffBrowserRow == null || String.IsNullOrEmpty(updatedTariffBrowserRow.CommodityCode))
            {
                return;
            }

            // We just take up to the first eight characters to use as the code
            textEdit.EditValue = updatedTariffBrowserRow.CommodityCode.Substring(0, Math.Min(8, updatedTariffBrowserRow.CommodityCode.Length));
        }
        
        public void Dispose()
        {
            if (m_Repository != null)
            {
                m_Repository.Enter -= OnRepositoryEnter;
                m_Repository.Leave -= OnRepositoryLeave;
                m_Repository.Dispose();
                m_Repository = null;
            }
        }
    }
}
