/*
 * Shows a CDS worksheet's transitional rows in a toolbar grid inside a modal dialog and lets the
 * user pick rows to remove. SetupPresenter turns each CdsWorksheetTransitionRowInformation into a
 * flat TransitionalRowViewObject, adds them in sorted order to a binding list, then builds the
 * grid and binds it to that list. The Remove command, reachable from both the toolbar and the
 * context menu, asks for confirmation. It then takes the selected row out of the binding list and
 * records it in a separate list. GetDialogOutput hands that list to the dialog host. The grid only
 * exists after SetupPresenter runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using Microsoft.Practices.Composite.Regions;
using System.Text;
using System;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData {
	/// <summary>
	/// Implementing IModalDialogPresenter lets a dialog host show View, read GetDialogOutput and
	/// call HostClosed when the window closes.
	/// </summary>
	public class CdsTransitionalDataPresenter : ICdsTransitionalDataPresenter, IModalDialogPresenter {
		/// <summary>
		/// Serves as the grid's DataSource, so adding or removing items here changes what the grid
		/// shows.
		/// </summary>
		private readonly BindingList<TransitionalRowViewObject> m_CdsWorksheetSummariesBindingList;
		private readonly ICdsTransitionalDataView m_View;
		private readonly IMessageBoxService m_MessageBoxService;
		/// <summary>
		/// Holds the rows removed during this dialog, in removal order; it is only ever appended
		/// to.
		/// </summary>
		private IList<TransitionalRowViewObject> m_TransitionalRowsToRemove;

		public object View {
			get {
				return m_View;
			}
		}

		public IRegionManager RegionManager { get; set; }
		public ICommand AcceptCommand { get; set; }
		public ICommand CancelCommand { get; set; }
		public ICommand RemoveTransitionalRowCommand { get; private set; }
		protected IToolbarGridPresenter<TransitionalRowViewObject> ListPresenter { get; private set; }

		/// <summary>
		/// Fields and the command are set up before SetPresenter, so the view can use a ready
		/// presenter when it calls back. The grid is not built here; SetupPresenter must be called
		/// first.
		/// </summary>
		public CdsTransitionalDataPresenter(IDelegateCommandFactory delegateCommandFactory, IMessageBoxService messageBoxService,
													  ICdsTransitionalDataView view, IToolbarGridPresenter<TransitionalRowViewObject> gridPresenter) {
			m_CdsWorksheetSummariesBindingList = new BindingList<TransitionalRowViewObject>();

			m_View = view;
			ListPresenter = gridPresenter;
			m_TransitionalRowsToRemove = new List<TransitionalRowViewObject>();
			m_MessageBoxService = messageBoxService;

			CreateCommands(delegateCommandFactory);
			m_View.SetPresenter(this);
		}

		private void CreateCommands(IDelegateCommandFactory delegateCommandFactory) {
			RemoveTransitionalRowCommand =
				delegateCommandFactory.CreateDelegateCommand<object>(RemoveTransitionalRowCommandHandler);
		}

		/// <summary>
		/// The command parameter is ignored. Only the first selected row is removed, so with
		/// several rows selected each confirmation removes just one.
		/// </summary>
		private void RemoveTransitionalRowCommandHandler(object obj) {
			var config = new CustomDialogConfig {
				WindowTitle = Resources.RemoveTransitionalDataDialogTitle,
				MainInstruction = Resources.RemoveTransitionalDataInstruction,
				MessageText = Resources.RemoveTransitionalDataMessage,
				Buttons = new[] {new CustomDialogButton((int)CustomDialogResults.Remove, "Remove"),
								 new CustomDialogButton((int) CustomDialogResults.Cancel, "Cancel")}
			};

			// Any result other than Remove cancels, including a dismissed dialog. The prompt
			// appears before the selection is checked, so confirming with no row selected changes
			// nothing.
			if (m_MessageBoxService.PromptCustom(config) != (int)CustomDialogResults.Remove)
				return;

			var selectedRow = ListPresenter.SelectedRows.FirstOrDefault();
			if (selectedRow == null) 
				return;

			// Once the row leaves the binding list it disappears from the grid. It cannot be
			// selected again, so it cannot be recorded twice.
			m_CdsWorksheetSummariesBindingList.Remove(selectedRow);
			m_TransitionalRowsToRemove.Add(selectedRow);
		}

		/// <summary>
		/// Mapping runs before grid setup so the list is already filled when it is bound. Each call
		/// appends another set of rows and registers the Remove toolbar and context items again.
		/// </summary>
		public void SetupPresenter(IList<CdsWorksheetTransitionRowInformation> cdsWorksheetTransitionRows, Guid cdsInternalDeclarationTypeId) {
			MapWorksheetTransitionRowsToViewObject(cdsWorksheetTransitionRows);
			SetupWorksheetRowGrid(cdsInternalDeclarationTypeId);
		}
		
		private void MapWorksheetTransitionRowsToViewObject(IList<CdsWorksheetTransitionRowInformation> cdsWorksheetTransitionRows) {
			IOrderedEnumerable<CdsWorksheetTransitionRowInformation> orderedList = GetOrderedList(cdsWorksheetTransitionRows);

			foreach (var transitionRow in orderedList) {
		        MapRow(transitionRow);
			}
		}

		private IOrderedEnumerable<CdsWorksheetTransitionRowInformation> GetOrderedList(IList<CdsWorksheetTransitionRowInformation> transitionalInformation) {
			return transitionalInformation.OrderBy(x => x.WorksheetReference).ThenBy(x => x.WorksheetRow.LineNumber).ThenBy(x => x.ItemNumber);
		}

		/// <summary>
		/// Copies scalar values from the worksheet row and its transitional row. It then flattens
		/// each party and each child collection into display strings and appends the result to the
		/// binding list.
		/// </summary>
		private void MapRow(CdsWorksheetTransitionRowInformation transitionRow) {
			var transitionalRowViewObject = new TransitionalRowViewObject();
			transitionalRowViewObject.TransitionalRowId = transitionRow.TransitionalRow.Id;
			transitionalRowViewObject.WorksheetRowId = transitionRow.WorksheetRow.Id;
			transitionalRowViewObject.LineNumber = transitionRow.WorksheetRow.LineNumber;
			transitionalRowViewObject.ItemNumber = transitionRow.ItemNumber;
			transitionalRowViewObject.WorksheetReference = transitionRow.WorksheetReference;
			transitionalRowViewObject.OrderNumber = transitionRow.WorksheetRow.OrderNumber;
			transitionalRowViewObject.ProductCode = transitionRow.WorksheetRow.ProductCode;
			transitionalRowViewObject.Sku = transitionRow.WorksheetRow.Sku;
			transitionalRowViewObject.DestinationCountry = transitionRow.WorksheetRow.DestinationCountry;
			transitionalRowViewObject.DispatchCountry = transitionRow.WorksheetRow.DispatchCountry;
			transitionalRowViewObject.GoodsDescription = transitionRow.WorksheetRow.GoodsDescription;
			transitionalRowViewObject.CusCode = transitionRow.WorksheetRow.CusCode;
			transitionalRowViewObject.CommodityCode = transitionRow.WorksheetRow.CommodityCode;
			transitionalRowViewObject.OriginCountry = transitionRow.WorksheetRow.OriginCountry;
			transitionalRowViewObject.GrossMass = transitionRow.TransitionalRow.ItemGrossMass;

			// The lowest-Order additional procedure code is joined to the main code with no
			// separator, e.g. "4000" and "C07" give "4000C07". That code is skipped in the
			// AdditionalProcedureCodes column, so it does not appear twice.
			if (transitionRow.WorksheetRow.AdditionalProcedureCodes.Any()) {
				var additionalProductCode = transitionRow.WorksheetRow.AdditionalProcedureCodes.OrderBy(x => x.Order).First().Code;
				transitionalRowViewObject.ProcedureCode = string.Format("{0}{1}", transitionRow.WorksheetRow.ProcedureCode, additionalProductCode);
			}
			else {
				transitionalRowViewObject.ProcedureCode = transitionRow.WorksheetRow.ProcedureCode;
			}
			transitionalRowViewObject.NetMass = transitionRow.TransitionalRow.ItemNetMass;
			transitionalRowViewObject.Quantity = transitionRow.TransitionalRow.Quantity;
			transitionalRowViewObject.Currency = transitionRow.WorksheetRow.Currency;
			transitionalRowViewObject.UnitPrice = transitionRow.TransitionalRow.UnitPrice;
			transitionalRowViewObject.StatisticalValue = transitionRow.TransitionalRow.ItemStatisticalValue;
			transitionalRowViewObject.TotalValue = transitionRow.TransitionalRow.TotalValue;
			// For each of the five parties, a missing party object leaves all six of its fields
			// null instead of throwing.
			transitionalRowViewObject.ExporterId = transitionRow.WorksheetRow.Exporter == null ? null : transitionRow.WorksheetRow.Exporter.IdentificationNumber;
			transitionalRowViewObject.ExporterName = transitionRow.WorksheetRow.Exporter == null ? null : transitionRow.WorksheetRow.Exporter.Name;
			transitionalRowViewObject.ExporterStreet = transitionRow.WorksheetRow.Exporter == null ? null : transitionRow.WorksheetRow.Exporter.Street;
			transitionalRowViewObject.ExporterCity = transitionRow.WorksheetRow.Exporter == null ? null : transitionRow.WorksheetRow.Exporter.City;
			transitionalRowViewObject.ExporterPostCode = transitionRow.WorksheetRow.Exporter == null ? null : transitionRow.WorksheetRow.Exporter.PostCode;
			transitionalRowViewObject.ExporterCountry = transitionRow.WorksheetRow.Exporter == null ? null : transitionRow.WorksheetRow.Exporter.Country;
			transitionalRowViewObject.SellerId = transitionRow.WorksheetRow.Seller == null ? null : transitionRow.WorksheetRow.Seller.IdentificationNumber;
			transitionalRowViewObject.SellerName = transitionRow.WorksheetRow.Seller == null ? null : transitionRow.WorksheetRow.Seller.Name;
			transitionalRowViewObject.SellerStreet = transitionRow.WorksheetRow.Seller == null ? null : transitionRow.WorksheetRow.Seller.Street;
			transitionalRowViewObject.SellerCity = transitionRow.WorksheetRow.Seller == null ? null : transitionRow.WorksheetRow.Seller.City;
			transitionalRowViewObject.SellerPostCode = transitionRow.WorksheetRow.Seller == null ? null : transitionRow.WorksheetRow.Seller.PostCode;
			transitionalRowViewObject.SellerCountry = transitionRow.WorksheetRow.Seller == null ? null : transitionRow.WorksheetRow.Seller.Country;
			transitionalRowViewObject.BuyerId = transitionRow.WorksheetRow.Buyer == null ? null : transitionRow.WorksheetRow.Buyer.IdentificationNumber;
			transitionalRowViewObject.BuyerName = transitionRow.WorksheetRow.Buyer == null ? null : transitionRow.WorksheetRow.Buyer.Name;
			transitionalRowViewObject.BuyerStreet = transitionRow.WorksheetRow.Buyer == null ? null : transitionRow.WorksheetRow.Buyer.Street;
			transitionalRowViewObject.BuyerCity = transitionRow.WorksheetRow.Buyer == null ? null : transitionRow.WorksheetRow.Buyer.City;
			transitionalRowViewObject.BuyerPostCode = transitionRow.WorksheetRow.Buyer == null ? null : transitionRow.WorksheetRow.Buyer.PostCode;
			transitionalRowViewObject.BuyerCountry = transitionRow.WorksheetRow.Buyer == null ? null : transitionRow.WorksheetRow.Buyer.Country;
			// Each child collection becomes a comma-separated string through the
			// Create...DisplayList helpers, ordered by each item's Order.
			transitionalRowViewObject.AdditionalCommodityCodes = CreateCommodityAdditionalCodesDisplayList(transitionRow.WorksheetRow.CommodityAdditionalCodes);
			transitionalRowViewObject.AdditionalProcedureCodes = CreateAdditionalProcedureCodesDisplayList(transitionRow.WorksheetRow.AdditionalProcedureCodes);
			transitionalRowViewObject.Documents = CreateDocumentsDisplayList(transitionRow.WorksheetRow.DocumentCertificateAuthorisationReferences);
			transitionalRowViewObject.AdditionalInformationStatements = CreateAdditionalInformationDisplayList(transitionRow.WorksheetRow.AdditionalInformation);
			transitionalRowViewObject.Taxlines = CreateTaxLinesDisplayList(transitionRow.WorksheetRow.Taxlines);
			transitionalRowViewObject.Packages = CreatePackagesDisplayList(transitionRow.WorksheetRow.Packages);
			transitionalRowViewObject.PreviousDocuments = CreatePreviousDocumentsDisplayList(transitionRow.WorksheetRow.PreviousDocuments);
			transitionalRowViewObject.AdditionsDeductions = CreateAdditionsDeductionsDisplayList(transitionRow.WorksheetRow.AdditionsAndDeductions);
			transitionalRowViewObject.AdditionalFiscalReferences = CreateFiscalReferencesDisplayList(transitionRow.WorksheetRow.FiscalReferences);
			transitionalRowViewObject.AdditionalSupplyChainActors = CreateSupplyChainActorsDisplayList(transitionRow.WorksheetRow.SupplyChainActors);
			transitionalRowViewObject.Containers = CreateContainersDisplayList(transitionRow.WorksheetRow.Containers);
			transitionalRowViewObject.ConsignorId = transitionRow.WorksheetRow.Consignor == null ? null : transitionRow.WorksheetRow.Consignor.IdentificationNumber;
			transitionalRowViewObject.ConsignorName = transitionRow.WorksheetRow.Consignor == null ? null : transitionRow.WorksheetRow.Consignor.Name;
			transitionalRowViewObject.ConsignorStreet = transitionRow.WorksheetRow.Consignor == null ? null : transitionRow.WorksheetRow.Consignor.Street;
			transitionalRowViewObject.ConsignorCity = transitionRow.WorksheetRow.Consignor == null ? null : transitionRow.WorksheetRow.Consignor.City;
			transitionalRowViewObject.ConsignorPostCode = transitionRow.WorksheetRow.Consignor == null ? null : transitionRow.WorksheetRow.Consignor.PostCode;
			transitionalRowViewObject.ConsignorCountry = transitionRow.WorksheetRow.Consignor == null ? null : transitionRow.WorksheetRow.Consignor.Country;
			transitionalRowViewObject.ConsigneeId = transitionRow.WorksheetRow.Consignee == null ? null : transitionRow.WorksheetRow.Consignee.IdentificationNumber;
			transitionalRowViewObject.ConsigneeName = transitionRow.WorksheetRow.Consignee == null ? null : transitionRow.WorksheetRow.Consignee.Name;
			transitionalRowViewObject.ConsigneeStreet = transitionRow.WorksheetRow.Consignee == null ? null : transitionRow.WorksheetRow.Consignee.Street;
			transitionalRowViewObject.ConsigneeCity = transitionRow.WorksheetRow.Consignee == null ? null : transitionRow.WorksheetRow.Consignee.City;
			transitionalRowViewObject.ConsigneePostCode = transitionRow.WorksheetRow.Consignee == null ? null : transitionRow.WorksheetRow.Consignee.PostCode;
			transitionalRowViewObject.ConsigneeCountry = transitionRow.WorksheetRow.Consignee == null ? null : transitionRow.WorksheetRow.Consignee.Country;
			m_CdsWorksheetSummariesBindingList.Add(transitionalRowViewObject);
		}

		/// <summary>
		/// Joins the non-empty codes in Order sequence with commas. For example, codes "A", "" and
		/// "B" give "A,B", and no codes give an empty string.
		/// </summary>
		private string CreateCommodityAdditionalCodesDisplayList(IEnumerable<ICdsCommodityAdditionalCode> commodityAdditionalCodes) {
			var stringBuilder = new StringBuilder("");
			foreach (var commodityAdditionalCode in commodityAdditionalCodes.OrderBy(x => x.Order)) {
				if (!string.IsNullOrEmpty(commodityAdditionalCode.Code))
					stringBuilder.Append(commodityAdditionalCode.Code + ",");
			}
			// The Length check keeps Remove from running on an empty builder; otherwise it strips
			// the trailing comma.
			return stringBuilder.Length <= 0 
				? stringBuilder.ToString() 
				: stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		private string CreateAdditionalProcedureCodesDisplayList(IEnumerable<ICdsProcedureCode> procedureCodes) {
			var stringBuilder = new StringBuilder("");
			// Skip(1) drops the lowest-Order code, which MapRow has already appended to
			// ProcedureCode.
			foreach (var commodityAdditionalCode in procedureCodes.OrderBy(x => x.Order).Skip(1)) {
				if (!string.IsNullOrEmpty(commodityAdditionalCode.Code))
					stringBuilder.Append(commodityAdditionalCode.Code + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each document becomes one bracketed group, with groups separated by commas. For example,
		/// Type "T1", Status "S" and Identifier "R9" give "[T1 St=S Ref=R9]".
		/// </summary>
		private string CreateDocumentsDisplayList(IEnumerable<ICdsDocumentCertificateAuthorisationReference> documents) {
			var stringBuilder = new StringBuilder("");

			foreach (var document in documents.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				// Type is added without a check; GroupList drops it later if it is null or empty.
				propertyList.Add(document.Type);
				if (!string.IsNullOrEmpty(document.Status))
					propertyList.Add("St=" + document.Status);
				if (!string.IsNullOrEmpty(document.Identifier))
					propertyList.Add("Ref=" + document.Identifier);

				var group = GroupList(propertyList);
				// A document whose values are all empty produces an empty group and is skipped, so
				// the result never holds ",," or "[]".
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each statement becomes "[code description]", with empty parts left out by GroupList.
		/// </summary>
		private string CreateAdditionalInformationDisplayList(IEnumerable<ICdsAdditionalInformation> additionalInformationList) {
			var stringBuilder = new StringBuilder("");

			foreach (var additionalInformation in additionalInformationList.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				propertyList.Add(additionalInformation.Code);
				propertyList.Add(additionalInformation.Description);
				var group = GroupList(propertyList);
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each taxline becomes a bracketed group of Type followed by labelled values, and only
		/// values that are present are added. Quantities use "0.##", so 2.50 shows as "2.5" and 3
		/// as "3". Amounts use "0.00", so 12.5 shows as "12.50". The decimal separator follows the
		/// current culture.
		/// </summary>
		private string CreateTaxLinesDisplayList(IEnumerable<ICdsTaxline> taxlines) {
			var stringBuilder = new StringBuilder("");

			foreach (var taxline in taxlines.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				propertyList.Add(taxline.Type);
				if (!string.IsNullOrEmpty(taxline.MethodOfPayment))
					propertyList.Add("MoP=" + taxline.MethodOfPayment);
				if (!string.IsNullOrEmpty(taxline.MeasurementUnit))
					propertyList.Add("Mea=" + taxline.MeasurementUnit);
				if (taxline.TaxBaseQuantity.HasValue)
					propertyList.Add("BaseQuantity=" + string.Format("{0:0.##}", taxline.TaxBaseQuantity));
				if (!string.IsNullOrEmpty(taxline.TaxBaseCurrency))
					propertyList.Add("Curr=" + taxline.TaxBaseCurrency);
				if (taxline.TaxBaseAmount.HasValue)
					propertyList.Add("BaseAmount=" + string.Format("{0:0.00}", taxline.TaxBaseAmount));
				if (taxline.TaxPayable.HasValue)
					propertyList.Add("Payable=" + string.Format("{0:0.00}", taxline.TaxPayable));
				if (taxline.Total.HasValue)
					propertyList.Add("Tot=" + string.Format("{0:0.00}", taxline.Total));

				var group = GroupList(propertyList);
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each package becomes "[type number marks]". A null Number formats to an empty string,
		/// which GroupList then drops.
		/// </summary>
		private string CreatePackagesDisplayList(IEnumerable<ICdsPackage> packagesList) {
			var stringBuilder = new StringBuilder("");

			foreach (var package in packagesList.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				propertyList.Add(package.Type);
				propertyList.Add(string.Format("{0}", package.Number));
				propertyList.Add(package.Marks);

				var group = GroupList(propertyList);
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each previous document becomes "[category type reference]", with empty parts omitted.
		/// </summary>
		private string CreatePreviousDocumentsDisplayList(IEnumerable<ICdsPreviousDocument> documents) {
			var stringBuilder = new StringBuilder("");
			foreach (var document in documents.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				propertyList.Add(document.Category);
				propertyList.Add(document.Type);
				propertyList.Add(document.Reference);

				var group = GroupList(propertyList);
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each entry becomes "[code currency amount]". The amount has two decimals and appears
		/// only when it has a value.
		/// </summary>
		private string CreateAdditionsDeductionsDisplayList(IEnumerable<ICdsAdditionsDeductions> additions) {
			var stringBuilder = new StringBuilder("");
			foreach (var addition in additions.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				propertyList.Add(addition.Code);
				propertyList.Add(addition.Currency);
				if (addition.Amount.HasValue)
					propertyList.Add(string.Format("{0:0.00}", addition.Amount));

				var group = GroupList(propertyList);
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each reference becomes "[role identifier]"; a reference with neither value is skipped.
		/// </summary>
		private string CreateFiscalReferencesDisplayList(IEnumerable<ICdsFiscalReference> fiscalReference) {
			var stringBuilder = new StringBuilder("");

			foreach (var reference in fiscalReference.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				propertyList.Add(reference.Role);
				propertyList.Add(reference.Identifier);

				var group = GroupList(propertyList);
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Each actor becomes "[role identifier]", built the same way as fiscal references.
		/// </summary>
		private string CreateSupplyChainActorsDisplayList(IEnumerable<ICdsSupplyChainActor> supplyChainActorList) {
			var stringBuilder = new StringBuilder("");

			foreach (var supplyChainActor in supplyChainActorList.OrderBy(x => x.Order)) {
				IList<string> propertyList = new List<string>();
				propertyList.Add(supplyChainActor.Role);
				propertyList.Add(supplyChainActor.Identifier);

				var group = GroupList(propertyList);
				if (!string.IsNullOrEmpty(group))
					stringBuilder.Append(group + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Container numbers are comma-joined without brackets, and empty numbers are skipped.
		/// </summary>
		private string CreateContainersDisplayList(IEnumerable<ICdsContainer> containers) {
			var stringBuilder = new StringBuilder("");

			foreach (var container in containers.OrderBy(x => x.Order)) {
				if (!string.IsNullOrEmpty(container.Number))
					stringBuilder.Append(container.Number + ",");
			}
			return stringBuilder.Length <= 0
					   ? stringBuilder.ToString()
					   : stringBuilder.Remove(stringBuilder.Length - 1, 1).ToString();
		}

		/// <summary>
		/// Joins the non-empty items with single spaces and wraps them in brackets. For example,
		/// "T1", null and "St=S" give "[T1 St=S]". If every item is empty it returns an empty
		/// string, which the callers use to skip the entry.
		/// </summary>
		private string GroupList(IList<string> propertiesList) {
			var correspondingItems = new StringBuilder("");
			foreach (var item in propertiesList) {
				if (!string.IsNullOrEmpty(item))
					correspondingItems.Append(item + " ");
			}
			var sb = new StringBuilder("");
			if (correspondingItems.Length > 0) {
				// Removes the trailing space left by the last append before the brackets are
				// added.
				correspondingItems.Remove(correspondingItems.Length - 1, 1);
				sb.Append(string.Format("[{0}]", correspondingItems.ToString()));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns the live removal list, not a copy. No accept or cancel state is checked here.
		/// </summary>
		public object GetDialogOutput() {
			return m_TransitionalRowsToRemove;
		}

		/// <summary>
		/// Passes the close notification on to the grid presenter, if one was injected.
		/// </summary>
		public void HostClosed() {
			if (ListPresenter != null)
				ListPresenter.HostClosed();
		}

		/// <summary>
		/// The same Remove command backs both the toolbar button and the context menu item, so they
		/// behave the same way.
		/// </summary>
		private void SetupWorksheetRowGrid(Guid cdsInternalDeclarationTypeId) {
			ListPresenter.AddToolbarItemOnly("Remove", Resources.bullet_cross, 1.0f, RemoveTransitionalRowCommand,
											 DevExpress.XtraBars.BarItemLinkAlignment.Default);
			ListPresenter.AddContextMenuOnly("Remove", Resources.bullet_cross, 10, RemoveTransitionalRowCommand, true);
			// Import declaration types use the import grid layout, and every other type uses the
			// export layout.
			ListPresenter.BuildGrid(CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsInternalDeclarationTypeId) ? "grid://transitionalDataGridBuilder" : "grid://exportTransitionalDataGridBuilder");
			// Binding happens after BuildGrid, once the grid layout exists.
			ListPresenter.DataSource = m_CdsWorksheetSummariesBindingList;
			// If the grid's View is not a Control, the as-cast passes null to the view.
			m_View.SetRowListView(ListPresenter.View as Control);
		}
	}
}
