/*
 * A WinForms editor view for one account item favourite, where the user picks Import or Export and
 * enters commodity code, CPC, description, preference code and origin and destination countries.
 * Assigning a presenter connects the OK button and each lookup editor to that presenter's
 * commands. SetBindingSource attaches the favourite and shows its template type. ConfigureControls
 * applies the commodity-code mask and makes each field editable or read-only according to the
 * chosen type and the four Is…Stored flags. Set those flags before SetEditMode or
 * ConfigureControls, because they are only read at that moment.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
	public partial class AccountSpecificFavouriteEditorView : UserControl, IAccountFavouriteEditorView, IViewInfoProvider, INotifyWindowClosed
	{
		ICrmFavouriteEditorPresenter m_Presenter;

		public AccountSpecificFavouriteEditorView()
		{
			InitializeComponent();
		}

		public ICrmFavouriteEditorPresenter Presenter {
			get { return m_Presenter; }
			set {
				// The field is stored before OnPresenterSet runs, because the binders read the
				// commands through the Presenter getter.
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		/// <summary>
		/// The four Is…Stored flags have no effect of their own; ConfigureControls reads them, so
		/// changing one takes effect only at the next configure call, which includes a change of
		/// radio selection.
		/// </summary>
		public bool IsCpcStored { get; set; }

		public bool IsPreferenceStored { get; set; }

		public bool IsOriginCountryStored { get; set; }

		public bool IsDestinationCountryStored { get; set; }

		private void OnPresenterSet()
		{
			// Only OK is bound to a command here; Cancel closes the dialog through the
			// DialogResult set on it in the designer.
			SimpleButtonClickCommandBinder.Bind(Presenter.CommitChangesCommand, btnOk);

			// Each code editor is bound twice, so both a lookup key press and a click on its
			// button run the same command, passing the editor's current Text.
			ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupCommodityCodeCommand, beCommodityCode, be => be.Text);
			ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupCommodityCodeCommand, beCommodityCode, be => be.Text);

			ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupCustomsProcedureCodeCommand, beCpcCode, be => be.Text);
			ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupCustomsProcedureCodeCommand, beCpcCode, be => be.Text);

			ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupPreferenceCodeCommand, bePreference, be => be.Text);
			ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupPreferenceCodeCommand, bePreference, be => be.Text);

			// The country lookups are bound without a text selector, unlike the ButtonEdit
			// bindings above.
			LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationCountryCommand, elcDestinationCountry);
			LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginCountryCommand, elcOriginCountry);
		}

		public void SetBindingSource(BindingSource source, IPersistenceController persistenceController)
		{
			// The binding source is assigned before the extra descriptors are added and before the
			// current item is read.
			cbmItemFavourites.BindingSource = source;

			SetupCustomBindings(persistenceController);

			var current = source.Current as CrmItemFavourite;

			// With no current favourite, or a null template, the method returns and the radio
			// group keeps whatever value it already had.
			if (current == null || BusinessObjectFunctions.IsBusinessObjectNull(current.Template))
				return;

			// The template's type is compared with the import-favourite type row from the same
			// persistence manager; any other type is shown as Export.
			rgFavourite.EditValue = ((TemplateDataRow) current.Template).TemplateType == 
				TemplateTypeDataRow.ImportFavourite(current.Template.PersistenceManager) ? "Import" : "Export";
		}

		public void SetEditMode(FavouriteType favouriteType)
		{
			// In edit mode the type can no longer be switched, and the fields are then configured
			// for the given type.
			rgFavourite.Properties.ReadOnly = true;
			ConfigureControls(favouriteType);
		}

		public void ConfigureControls(FavouriteType favouriteType)
		{
			// These strings must match the RadioGroupItem values "Import" and "Export" set in the
			// designer.
			rgFavourite.EditValue = favouriteType == FavouriteType.ImportFavourite ? "Import" : "Export";

			if (favouriteType == FavouriteType.ImportFavourite)
			{
				//commodity code
				beCommodityCode.Properties.Mask.MaskType = MaskType.RegEx;
				// For imports the mask accepts ten digits or the literal DEL, and for exports
				// eight digits or DEL. The anchored pattern is passed through
				// RegexLibrary.RemoveCaratAndDollars before it becomes the edit mask.
				beCommodityCode.Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars("^[0-9]{10}$|^DEL$");
				beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
				beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;

				//destination country
				elcDestinationCountry.ReadOnly = true;

				//preference
				bePreference.Properties.ReadOnly = !IsPreferenceStored;
				// Buttons[0] is the only button the designer adds, and it is enabled exactly when
				// the field is editable.
				bePreference.Properties.Buttons[0].Enabled = IsPreferenceStored;

				//origin country
				elcOriginCountry.ReadOnly = !IsOriginCountryStored;
			}
			else
			{
				//commodity code
				beCommodityCode.Properties.Mask.MaskType = MaskType.RegEx; 
				beCommodityCode.Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars("^[0-9]{8}$|^DEL$");
				beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
				beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true; 
				//origin country
				elcOriginCountry.ReadOnly = !IsOriginCountryStored;

				//destination country
				elcDestinationCountry.ReadOnly = !IsDestinationCountryStored;

				//preference
				bePreference.Properties.ReadOnly = true;
			}

			//cpc
			beCpcCode.Properties.ReadOnly = !IsCpcStored;
			// The CPC field follows IsCpcStored for both favourite types.
			beCpcCode.Properties.Buttons[0].Enabled = IsCpcStored;
		}

		public FavouriteType GetFavouriteType()
		{
			// Any EditValue other than "Import", null included, gives ExportFavourite.
			return (string)rgFavourite.EditValue == "Import" ? FavouriteType.ImportFavourite : FavouriteType.ExportFavourite;
		}

		private void SetupCustomBindings(IPersistenceController persistenceController)
		{
			// Member names come from lambdas, so a renamed property changes the binding path with
			// it. Preference code converts through the persistence controller, and the countries
			// use DefaultConverter.
			cbmItemFavourites.Descriptors.Add(new ControlBindingDescriptor(beCommodityCode, typeof(CrmItemFavourite), Utilities.GetMemberName<CrmItemFavourite>(m => m.CommodityCode), new DataConverter(typeof(CrmItemFavourite), default(Editability))));
			cbmItemFavourites.Descriptors.Add(new ControlBindingDescriptor(beCpcCode, typeof(CrmItemFavourite), Utilities.GetMemberName<CrmItemFavourite>(m => m.CustomsProcedureCode), new DataConverter(typeof(CrmItemFavourite), default(Editability))));
			cbmItemFavourites.Descriptors.Add(new ControlBindingDescriptor(bePreference, typeof(CrmItemFavourite), Utilities.GetMemberName<CrmItemFavourite>(m => m.PreferenceCode), new PreferenceCodeDataConverter(persistenceController)));
			cbmItemFavourites.Descriptors.Add(new ControlBindingDescriptor(elcOriginCountry, typeof(CrmItemFavourite), Utilities.GetMemberName<CrmItemFavourite>(m => m.OriginCountry), new DefaultConverter(default(Editability))));
			cbmItemFavourites.Descriptors.Add(new ControlBindingDescriptor(elcDestinationCountry, typeof(CrmItemFavourite), Utilities.GetMemberName<CrmItemFavourite>(m => m.DestinationCountry), new DefaultConverter(default(Editability))));
		}

		public IViewInfo GetViewInfo()
		{
			var viewInfo = new ViewInfo();

			viewInfo["info://viewTypeName"] = "view://itemFavouritesEditor";
			viewInfo["info://caption"] = "Item Favourites";
			// This requested size is the same as the control's designer size, 462 by 410.
			viewInfo["info://requestedSize"] = new Size(462, 410);
			viewInfo["info://showMaximiseBox"] = false;
			viewInfo["info://showMinimiseBox"] = false;

			return viewInfo;
		}

		void FavouriteSelectedIndexChanged(object sender, EventArgs e)
		{
			// The fields are reconfigured first, and only then is the presenter told the type
			// changed.
			ConfigureControls((string)rgFavourite.EditValue == "Import" ? FavouriteType.ImportFavourite : FavouriteType.ExportFavourite);

			Presenter.TypeChanged((string)rgFavourite.EditValue == "Import" ? FavouriteType.ImportFavourite : FavouriteType.ExportFavourite);
		}

		public void HostClosed()
		{
		}
	}
}
