/*
 * Provides the grid cell editor for export commodity codes and keeps the current DeclarationItem
 * in step with what is typed. GetRepository masks the editor to eight digits or DEL and hooks its
 * Enter, Leave and EditValueChanged events; Enter attaches a KeyPress handler and Leave removes
 * it. Each edit resets the item's tariff-existence flag and refreshes supplementary units. For
 * codes of eight or more characters it also asks the tariff proxy whether the padded code exists.
 * Pressing * opens favourites, and ? opens the tariff browser for authorised users, writing the
 * chosen code back. Dispose unhooks the events and releases the editor.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using Microsoft.Practices.Unity;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using TextEdit = DevExpress.XtraEditors.TextEdit;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
	public class ExportCommodityCodeRepositoryHandler : IGetRepository, IDisposable
	{
		/// <summary>
		/// Created once per handler and returned by every GetRepository call; Dispose sets it to
		/// null, so GetRepository must not be called after Dispose.
		/// </summary>
		RepositoryItemTextEdit m_Repository = new RepositoryItemTextEdit();
		/// <summary>
		/// Stored by GetRepository and read later by ShowFavourites, so the favourites picker
		/// depends on GetRepository having run first.
		/// </summary>
		IPersistenceController m_PersistenceController;
		protected IUnityContainer UnityContainer { get; set; }
		protected IModalDialogService ModalDialogService { get; set; }
		readonly ICommoditySupplementaryUnitsSetter m_CommoditySupplementaryUnitsSetter;
		ICustomsTariffServiceClientProxyFacade m_Proxy;
		readonly IMessageBoxService m_MessageBoxService;

		public ExportCommodityCodeRepositoryHandler(IUnityContainer unityContainer)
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
            // Allows either exactly eight digits, such as 01012100, or the literal DEL; the
            // pattern goes through RegexLibrary.RemoveCaratAndDollars before it becomes the mask.
            m_Repository.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(@"^[0-9]{8}$|^DEL$");
			m_Repository.Mask.UseMaskAsDisplayFormat = true;
			m_Repository.Enter += OnRepositoryEnter;
			m_Repository.Leave += OnRepositoryLeave;
			m_Repository.EditValueChanged += OnEditValueChanged;
			return m_Repository;
		}

		void OnEditValueChanged(object sender, EventArgs e)
		{
			var editor = sender as TextEdit;
			if (editor == null) return;
			// Assumes the editor's parent is a GridViewControl<DeclarationItem> whose DataSource
			// is a BindingSource; any other parent makes these casts throw.
			var currentDeclarationItem = ((BindingSource)((GridControl)(GridViewControl<DeclarationItem>)editor.Parent).DataSource).Current as DeclarationItem;

			if (currentDeclarationItem == null)
			{
				return;
			}

			// RESET TARIC COMMODITY CODE EXISTS IN TARIFF PROPERTY TO FALSE
			currentDeclarationItem.TaricCommodityCodeExistsInTariff = false;

			var currentCode = editor.EditValue as string;
			// Supplementary units are set for every value, including empty or short ones, because
			// this call comes before the length check.
			m_CommoditySupplementaryUnitsSetter.SetSupplementaryUnits(currentDeclarationItem, currentCode);
            
			// QUERY SERVICE FOR TARIC COMMODITY CODE EXISTS IN TARIFF PROPERTY VALUE
			if (string.IsNullOrEmpty(currentCode) || currentCode.Length < 8)
			{
				return;
			}

			// Codes are padded to ten characters for the tariff query, so 12345678 becomes
			// 1234567800. DEL and anything under eight characters returned above with the flag
			// still false.
			var fullCode = currentCode.PadRight(10, '0');
			currentDeclarationItem.TaricCommodityCodeExistsInTariff = m_Proxy.IsValidCommodityCode(fullCode);
		}

		void OnRepositoryLeave(object sender, EventArgs e)
		{
			var textEdit = sender as TextEdit;
			if (textEdit == null) return;
			textEdit.KeyPress -= KeyPressEventHandler;
		}

		void OnRepositoryEnter(object sender, EventArgs e)
		{
			var textEdit = sender as TextEdit;
			if (textEdit == null) return;
			BindKeyPressEvent(textEdit);
		}

		void BindKeyPressEvent(Control textEdit)
		{
            // Removing first keeps a single subscription even if Enter fires twice before Leave;
            // removing a handler that is not attached does nothing.
            textEdit.KeyPress -= KeyPressEventHandler;
		    textEdit.KeyPress += KeyPressEventHandler;
		}

		void KeyPressEventHandler(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case '*':
					// Marking the key handled keeps * and ? out of the editor text; every other
					// key reaches the mask unchanged.
					e.Handled = true;
					ShowFavourites(sender);
					break;
				case '?':
					e.Handled = true;
					ShowCustomsTariff(sender as TextEdit);
					break;
			}
		}

		private void ShowFavourites(object sender)
		{
			var textEdit = sender as TextEdit;
			if(textEdit == null)
			{
				return;
			}
			var currentDeclarationItem = ((BindingSource)((GridControl)(GridViewControl<DeclarationItem>)textEdit.Parent).DataSource).Current as DeclarationItem;
            var dialogService = UnityContainer.Resolve<ILookupDialogService>();
			UpdateItemFromFavouriteManager.UpdateItemFromSelectedFavourite(currentDeclarationItem, m_PersistenceController, dialogService, m_CommoditySupplementaryUnitsSetter, m_MessageBoxService);
		}

		void ShowCustomsTariff(DevExpress.XtraEditors.BaseEdit textEdit)
		{
			// IS USER AUTHORIZED TO VIEW TARIFF?
			var authorisationService = UnityContainer.Resolve<IAuthorisationService>();
			var isAuthorizedToViewTariff = authorisationService.IsAuthorised("action://declaration/uk/viewTariff", null);

			// CANCEL IF THEY ARE NOT
			if(isAuthorizedToViewTariff == false)
			{
				return;
			}

			// GET MODAL DIALOG SERVICE
			if(ModalDialogService == null)
			{
				ModalDialogService = UnityContainer.Resolve<IModalDialogService>();
			}

			var dialogPresenter = UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
			dialogPresenter.SetupDialogPresenter(textEdit.Text);
			object returnValue = null;
			var modalResult = ModalDialogService.ShowDialog(dialogPresenter, out returnValue);

			if(modalResult != MessageDialogResult.OK)
			{
				return;
			}

			var item = returnValue as ITariffBrowserRow;
			if(item == null || string.IsNullOrEmpty(item.CommodityCode))
			{
				return;
			}

			// Limit to first 8 chars only...
			textEdit.EditValue = item.CommodityCode.Length > 8 ? item.CommodityCode.Substring(0, 8) : item.CommodityCode;

			// SET TARIC COMMODITY CODE EXISTS IN TARIFF PROPERTY TO TRUE
			var currentDeclarationItem = ((BindingSource)((GridControl)(GridViewControl<DeclarationItem>)textEdit.Parent).DataSource).Current as DeclarationItem;

			if (currentDeclarationItem != null)
			{
				// Set after EditValue was assigned, so it overrides any reset to false made by
				// EditValueChanged for that assignment.
				currentDeclarationItem.TaricCommodityCodeExistsInTariff = true;
				// Both the validity check and the units call use the full tariff code, not the
				// truncated value placed in the editor.
				if(m_CommoditySupplementaryUnitsSetter.IsValidCommodityCode(item.CommodityCode))
					m_CommoditySupplementaryUnitsSetter.SetSupplementaryUnits(currentDeclarationItem, item.CommodityCode);
			}
		}

		#region IDisposable Support

		public void Dispose()
		{
			// The null check makes a second Dispose call do nothing.
			if (m_Repository != null)
			{
				m_Repository.Enter -= OnRepositoryEnter;
				m_Repository.Leave -= OnRepositoryLeave;
				m_Repository.EditValueChanged -= OnEditValueChanged;
				m_Repository.Dispose();
				m_Repository = null;
			}
		}

		#endregion
	}
}
