/*
 * A delivery-note editor: a WinForms view whose controls are bound to one
 * ICollectionDeliveryNoteViewObject and whose buttons run commands on an
 * ICollectionDeliveryNotePresenter. SetPresenter must be called before SetBindingSource, because
 * the binding step reads the presenter's DataSource for the driver list and its commands for the
 * toolbar, lookup and clear buttons. Data moves through cbmCollectionDeliveryNote: designer
 * descriptors map each field to a view-object property, and one more is added at runtime for the
 * person combo. The "Add Dimension" context items on the three memo fields run presenter commands,
 * and the SetDimensionsOn methods append text to those fields. On close the presenter may cancel,
 * and command bindings are released only when it does not.
 */
#region using statements

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using FensaFen.UI.WinForms;

using Microsoft.Practices.Unity;
using FensaFen.Common.EntityModel;

using CYRETIX.Sequoia.Client.Interface.Views;

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    /// <summary>
    /// Builds on BaseAsynchronousDataView and adds the IDeliveryNoteView contract.
    /// </summary>
    public class DeliveryNoteView : BaseAsynchronousDataView, IDeliveryNoteView
    {
        /// <summary>
        /// Null until SetPresenter runs. The binding and menu handlers read it without a null
        /// check, while HostClosing and HostClosed check first.
        /// </summary>
        private ICollectionDeliveryNotePresenter m_Presenter;
        /// <summary>
        /// Wraps the single view object passed to SetBindingSource and is the source for every
        /// descriptor in cbmCollectionDeliveryNote.
        /// </summary>
        private BindingSource m_BindingSource;
        private string m_Caption;

        /// <summary>
        /// Owns barManager1 and cbmCollectionDeliveryNote through InitializeComponent, so disposing
        /// it in Dispose releases both.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem btnSaveAndClose;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl lblHeaderReference;
        private Label lblHeaderBoundReference;
        private DevExpress.XtraEditors.LabelControl lblHeaderMaster;
        private Label lblHeaderBoundMaster;
        private DevExpress.XtraEditors.LabelControl lblHeaderHouse;
        private Label lblHeaderBoundHouse;
        private DevExpress.XtraEditors.LabelControl lblHeaderSplitReference;
        private Label lblHeaderBoundSplitReference;
        private DevExpress.XtraEditors.LabelControl lblHeaderJobReference;
        private Label lblHeaderBoundJobReference;
        private TableLayoutPanel tlpHeaderPanel;
        private Panel pnlHeader;
        private TableLayoutPanel tlpCollectionDeliveryNoteRecord;
        private DevExpress.XtraEditors.LabelControl lblCollectFromDeliverTo;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.LabelControl lblTownCity;
        private DevExpress.XtraEditors.LabelControl lblCountyState;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.LabelControl lblPieces;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblKg;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private DevExpress.XtraEditors.LabelControl lblOtherInfo;
        private DevExpress.XtraEditors.LabelControl lblCollectionDeliveryDate;
        private DevExpress.XtraEditors.LabelControl lblTime;
        private DevExpress.XtraEditors.LabelControl lblYourReference;
        private DevExpress.XtraEditors.LabelControl lblTransportCompany;
        private DevExpress.XtraEditors.LabelControl lblPersonCollectingDelivering;
        private DevExpress.XtraEditors.LabelControl lblDriverId;
        private DevExpress.XtraEditors.LabelControl lblVehicleRegistration;
        private DevExpress.XtraEditors.LabelControl lblPackagesMarks;
        private TextboxCore txtCountryCode;
        private ButtonEdit beCountryName;
        private TextboxCore txtStreet1;
        private TextboxCore txtStreet2;
        private TextboxCore txtStreet3;
        private TextboxCore txtTownCity;
        private TextboxCore txtCountyState;
        private TextboxCore txtPostCode;
        private TextboxCore txtPieces;
        private TextboxCore txtGrossWeight;
        private TextboxCore txtYourReference;
        private TextboxCore txtTransportCompany;
        private TextboxCore txtDriverId;
        private TextboxCore txtVehicleRegistration;
        private MemoEdit txtGoodsDescription;
        private MemoEdit txtOtherInfo;
        private MemoEdit txtPackagesMarks;
        /// <summary>
        /// Holds the control-to-property descriptors created in InitializeComponent;
        /// SetCustomBindings adds one more for cboPersonCollecting after the binding source is
        /// assigned.
        /// </summary>
        private ControlBindingManager cbmCollectionDeliveryNote;
        private ButtonEdit btnSearch;
        private CheckEdit chkSuppressShipper;
        private CheckEdit chkSuppressConsignee;
        private CheckEdit chkPrintPhotograph;
        /// <summary>
        /// Attaches named masks such as CountryCode and AddressPostCode to text boxes, alongside
        /// the regex strings set directly on each control.
        /// </summary>
        private RegExMaskExtenderProvider regExMaskExtenderProvider1;
        private DevExpress.XtraEditors.DateEdit dteCollectionDate;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription2;
        private DevExpress.XtraEditors.ComboBoxEdit cboPersonCollecting;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnCreatePdf;
        private DevExpress.XtraEditors.LabelControl lblCollectFrom;
        private ButtonEdit btnCollectFromSearch;
        private DevExpress.XtraEditors.LabelControl lblCollectFromAddress;
        private TextboxCore txtCollectFromStreet1;
        private TextboxCore txtCollectFromStreet2;
        private TextboxCore txtCollectFromStreet3;
        private TextboxCore txtCollectFromTownCity;
        private DevExpress.XtraEditors.LabelControl lblCollectFromTownCity;
        private DevExpress.XtraEditors.LabelControl lblCollectFromCountyState;
        private TextboxCore txtCollectFromCountyState;
        private DevExpress.XtraEditors.LabelControl lblCollectFromPostCode;
        private TextboxCore txtCollectFromPostCode;
        private DevExpress.XtraEditors.LabelControl lblCollectFromCountry;
        private TextboxCore txtCollectFromCountryCode;
        private ButtonEdit beCollectFromCountryName;
        private TextboxCore txtTime;

        /// <summary>
        /// InitializeComponent must run first because it creates the labels and check box changed
        /// here. The two captions then replace the designer texts "Person Collecting:" and
        /// "Collection Date:" with resource strings. The photograph check box is hidden but stays
        /// bound to PrintDriverPhotograph.
        /// </summary>
        public DeliveryNoteView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
            lblPersonCollectingDelivering.Text = Resources.PersonDeliveringCaption;
            lblCollectionDeliveryDate.Text = Resources.DeliveryDateCaption;

            chkPrintPhotograph.Visible = false;
            m_Caption = "Delivery Note Editor";
        }

        /// <summary>
        /// Stores the presenter and also hands it to the base view as BaseHostPresenter, so both
        /// this class and its base act on the same instance.
        /// </summary>
        public void SetPresenter(ICollectionDeliveryNotePresenter collectionDeliveryNotePresenter)
        {
            m_Presenter = collectionDeliveryNotePresenter;
            BaseHostPresenter = m_Presenter;
        }

        /// <summary>
        /// Assigns the binding source to the manager before anything else, so the descriptor added
        /// in SetCustomBindings joins a manager that already has its data. Each call builds a new
        /// BindingSource around the given object.
        /// </summary>
        public void SetBindingSource(ICollectionDeliveryNoteViewObject collectionDeliveryNoteViewObject)
        {
            m_BindingSource = new BindingSource {DataSource = collectionDeliveryNoteViewObject};
            cbmCollectionDeliveryNote.BindingSource = m_BindingSource;

            SetCustomBindings();
            BindCommandButtons();
            SetCustomMasks();
        }

        /// <summary>
        /// The pattern .{0,100} allows any characters up to 100, including an empty entry, in the
        /// person combo.
        /// </summary>
        private void SetCustomMasks()
        {
            cboPersonCollecting.Properties.Mask.MaskType = MaskType.RegEx;
            cboPersonCollecting.Properties.Mask.EditMask = ".{0,100}";
        }

        private void SetCustomBindings()
        {

            // Driver names come from the presenter's DataSource, not from the object passed to
            // SetBindingSource. ToList copies them so Sort changes only the copy; for example
            // ["Jones", "Brown"] is listed as Brown, Jones.
            var driverNames = ((ICollectionDeliveryNoteViewObject)m_Presenter.DataSource).DriverNames.ToList();
            driverNames.Sort();


            foreach (string driverName in driverNames)
            {
                cboPersonCollecting.Properties.Items.Add(driverName);
            }

            // Binds the combo's text to DriverName, so a typed name not in the list is still
            // stored. The property name comes from an expression rather than a string literal, so
            // renaming DriverName updates this binding too.
            this.cbmCollectionDeliveryNote.Descriptors.Add(new ControlBindingDescriptor(this.cboPersonCollecting,
                                                                                        typeof(
                                                                                            ICollectionDeliveryNoteViewObject
                                                                                            ),
                                                                                        CYRETIX.Common.Utilities.GetMemberName
                                                                                            <
                                                                                            ICollectionDeliveryNoteViewObject
                                                                                            >(x => x.DriverName)));




        }


        /// <summary>
        /// On each search editor, button index 0 (the glyph) runs the lookup and index 1 runs the
        /// clear command, each with the editor's current Text. A country code box and its read-only
        /// country-name editor share one lookup command, so either one starts the same country
        /// lookup for its side.
        /// </summary>
        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, this.btnSaveAndClose);
            BarItemClickedCommandBinder.Bind(m_Presenter.Delete, this.btnDelete);

            BarItemClickedCommandBinder.Bind(m_Presenter.GenerateCommand, this.btnCreatePdf);
            BarItemClickedCommandBinder.Bind(m_Presenter.PrintCommand, this.btnPrint);

            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupDeliverToDetailsCommand, this.btnSearch, 0, searchButton => searchButton.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.ClearDeliverToDetailsCommand, this.btnSearch, 1, searchButton => searchButton.Text);

            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupCollectFromDetailsCommand, this.btnCollectFromSearch, 0, searchButton => searchButton.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.ClearCollectFromDetailsCommand, this.btnCollectFromSearch, 1, searchButton => searchButton.Text);

            TextBoxCoreLookupCommandBinder.Bind<string>(m_Presenter.LookupDeliverToCountryCommand, txtCountryCode, x => x.Text);
            TextBoxCoreLookupCommandBinder.Bind<string>(m_Presenter.LookupCollectFromCountryCommand, txtCollectFromCountryCode, x => x.Text);

            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupDeliverToCountryCommand, beCountryName, 0, searchButton => searchButton.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupCollectFromCountryCommand, beCollectFromCountryName, 0, searchButton => searchButton.Text);

        }

        /// <summary>
        /// The presenter can set cancel to true. Commands are unbound only when the close goes
        /// ahead, so a cancelled close leaves every button working.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
            {
                m_Presenter.HostClosing(ref cancel);
            }

            if (!cancel)
            {
                UnbindCommands();
            }
        }

        /// <summary>
        /// Each control bound in BindCommandButtons is unbound once here, including the two search
        /// editors that carry two bindings each. A control added there needs a matching line here.
        /// </summary>
        private void UnbindCommands()
        {
            BarItemClickedCommandBinder.Unbind(btnSaveAndClose);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnCreatePdf);
            BarItemClickedCommandBinder.Unbind(btnPrint);

            ButtonEditButtonClickedCommandBinder.Unbind(btnSearch);
            ButtonEditButtonClickedCommandBinder.Unbind(btnCollectFromSearch);

            TextBoxCoreLookupCommandBinder.Unbind(txtCountryCode);
            TextBoxCoreLookupCommandBinder.Unbind(txtCollectFromCountryCode);

            ButtonEditButtonClickedCommandBinder.Unbind(beCountryName);
            ButtonEditButtonClickedCommandBinder.Unbind(beCollectFromCountryName);
        }

        /// <summary>
        /// Forwards the closed notification only when a presenter was set.
        /// </summary>
        public void HostClosed()
        {
            if (m_Presenter != null)
            {
                m_Presenter.HostClosed();
            }
        }

        /// <summary>
        /// Builds a new ViewInfo on each call. The requested size and the minimum size are both 970
        /// by 600, so the host opens the editor at the smallest size it permits.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();

            viewInfo.Add("info://caption", m_Caption);
            viewInfo.Add("info://requestedSize", new Size(970, 600));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://collectionDeliveryNoteEditor");
            viewInfo.Add("info://minimumSize", new Size(970, 600));
            return viewInfo;
        }

        /// <summary>
        /// Index 1 is the clear button. The editor's text is emptied here, while the
        /// ClearDeliverToDetailsCommand bound to the same button handles the rest.
        /// </summary>
        private void OnBtnSearchButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                btnSearch.Text = default(string);
            }
        }

        /// <summary>
        /// Typing '?' starts a deliver-to lookup with the text entered so far. Handled is set so
        /// the '?' is not added to the field, even though the search mask allows it. Every other
        /// key is typed as normal.
        /// </summary>
        private void OnBtnSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
            {
                return;
            }
            e.Handled = true;
            this.m_Presenter.LookupDeliverToDetailsCommand.Execute(btnSearch.Text);
        }
        
        /// <summary>
        /// The second combo button clears the typed or chosen person; no presenter command is bound
        /// to this combo.
        /// </summary>
        private void OnPersonCollectingButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                cboPersonCollecting.Text = default(string);
            }
        }

        /// <summary>
        /// Same clear behaviour as the deliver-to search, for the collect-from editor.
        /// </summary>
        private void OnBtnCollectFromSearchButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                btnCollectFromSearch.Text = default(string);
            }
        }

        /// <summary>
        /// '?' starts the collect-from lookup and is kept out of the text.
        /// </summary>
        private void OnBtnCollectFromSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
            {
                return;
            }
            e.Handled = true;
            this.m_Presenter.LookupCollectFromDetailsCommand.Execute(btnCollectFromSearch.Text);
        }

        #region Menus

        /// <summary>
        /// A null menu means there is nothing to extend. The menu is cast to DXSubMenuItem to reach
        /// its Items, and the caption check adds the item only if no existing item already has that
        /// caption.
        /// </summary>
        private void txtGoodsDescription_BeforeShowMenu(object sender,
                                                        DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            if(e.Menu == null) return;

            var menuItems = ((DevExpress.Utils.Menu.DXSubMenuItem) (e.Menu)).Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().ToList();
            //Dont want this Addition to occur twice
            if (menuItems.All(x => x.Caption != "Add Dimension"))
            {
                ((DevExpress.Utils.Menu.DXSubMenuItem) (e.Menu)).Items.Add(AddDimensionsMenuItemToTxtGoodsDescription());
            }

        }

        /// <summary>
        /// Each call creates a new item with its own click handler; the caption check in the caller
        /// keeps it to one item per menu.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem AddDimensionsMenuItemToTxtGoodsDescription()
        {
            var dimensionMenuItem = new DevExpress.Utils.Menu.DXMenuItem("Add Dimension");
            dimensionMenuItem.Click += addDimensionsMenuItemToTxtGoodsDescription_Click;
            
            return dimensionMenuItem;
        }

        /// <summary>
        /// Runs the goods-description dimensions command with an empty string as its argument.
        /// </summary>
        private void addDimensionsMenuItemToTxtGoodsDescription_Click(object sender, EventArgs e)
        {
            m_Presenter.AddDimensionsToGoodsDescriptionCommand.Execute(string.Empty);
        }

        /// <summary>
        /// Same one-time "Add Dimension" insertion as the goods description, for the packages and
        /// marks memo.
        /// </summary>
        private void txtPackagesMarks_BeforeShowMenu(object sender,
                                                     DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            if (e.Menu == null) return;
            var menuItems = ((DevExpress.Utils.Menu.DXSubMenuItem)(e.Menu)).Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().ToList();

            if (menuItems.All(x => x.Caption != "Add Dimension"))
            {
                ((DevExpress.Utils.Menu.DXSubMenuItem)(e.Menu)).Items.Add(AddDimensionsMenuItemToTxtPackagesMarks());
            }
        }

        /// <summary>
        /// Creates the packages-and-marks item and wires its click to the matching command.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem AddDimensionsMenuItemToTxtPackagesMarks()
        {
            var dimensionMenuItem = new DevExpress.Utils.Menu.DXMenuItem("Add Dimension");
            dimensionMenuItem.Click += addDimensionsMenuItemToTxtPackagesMarks_Click;
            
            return dimensionMenuItem;
        }

        /// <summary>
        /// Runs the package-marks dimensions command with an empty argument.
        /// </summary>
        private void addDimensionsMenuItemToTxtPackagesMarks_Click(object sender, EventArgs e)
        {
            m_Presenter.AddDimensionsToPackageMarksCommand.Execute(string.Empty);
        }

        /// <summary>
        /// Same one-time insertion for the other-info memo, whose own limit is 500 characters
        /// rather than 280.
        /// </summary>
        private void txtOtherInfo_BeforeShowMenu(object sender,
                                                 DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            if (e.Menu == null) return;
            var menuItems = ((DevExpress.Utils.Menu.DXSubMenuItem)(e.Menu)).Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().ToList();

            if (menuItems.All(x => x.Caption != "Add Dimension"))
            {
                ((DevExpress.Utils.Menu.DXSubMenuItem)(e.Menu)).Items.Add(AddDimensionsMenuItemToTxtOtherInfo());
            }
        }

        /// <summary>
        /// Creates the other-info item and wires its click handler.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem AddDimensionsMenuItemToTxtOtherInfo()
        {
            var dimensionMenuItem = new DevExpress.Utils.Menu.DXMenuItem("Add Dimension");
            dimensionMenuItem.Click += addDimensionsMenuItemToTxtOtherInfo_Click;

            return dimensionMenuItem;
        }

        /// <summary>
        /// Runs the other-info dimensions command with an empty argument.
        /// </summary>
        private void addDimensionsMenuItemToTxtOtherInfo_Click(object sender, EventArgs e)
        {
            m_Presenter.AddDimensionsToOtherInfoCommand.Execute(string.Empty);
        }

        /// <summary>
        /// Appends dimensions on a new line, keeping what is already there. For example, "3
        /// cartons" plus "10x20x30" becomes "3 cartons" then "10x20x30" on the next line. A null or
        /// empty field is replaced outright, so it never starts with a blank line.
        /// </summary>
        public void SetDimensionsOnGoodsDescription(string formattedDimensions)
        {

            var currentValue = txtGoodsDescription.Text;

            if (String.IsNullOrEmpty(currentValue))
                txtGoodsDescription.Text = formattedDimensions;
            else
                txtGoodsDescription.Text = currentValue + Environment.NewLine + formattedDimensions;
        }

        /// <summary>
        /// Same append rule as the goods description, applied to the packages and marks memo.
        /// </summary>
        public void SetDimensionsOnPackageMarks(string formattedDimensions)
        {
            var currentValue = txtPackagesMarks.Text;

            if (String.IsNullOrEmpty(currentValue))
                txtPackagesMarks.Text = formattedDimensions;
            else
                txtPackagesMarks.Text = currentValue + Environment.NewLine + formattedDimensions;
        }

        /// <summary>
        /// Same append rule, applied to the other-info memo.
        /// </summary>
        public void SetDimensionsOnOtherInfo(string formattedDimensions)
        {
                        var currentValue = txtOtherInfo.Text;

            if (String.IsNullOrEmpty(currentValue))
                txtOtherInfo.Text = formattedDimensions;
            else
                txtOtherInfo.Text = currentValue + Environment.NewLine + formattedDimensions;
        }


        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are disposed only on an explicit Dispose; the base class is
            // disposed in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryNoteView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(System.Nullable<double>));
            FensaFen.UI.TextConverter textConverter1 = new FensaFen.UI.TextConverter();
            FensaFen.UI.TextConverter textConverter2 = new FensaFen.UI.TextConverter();
            FensaFen.UI.TextConverter textConverter3 = new FensaFen.UI.TextConverter();
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreatePdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblHeaderReference = new DevExpress.XtraEditors.LabelControl();
            this.lblHeaderBoundReference = new System.Windows.Forms.Label();
            this.lblHeaderMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblHeaderBoundMaster = new System.Windows.Forms.Label();
            this.lblHeaderHouse = new DevExpress.XtraEditors.LabelControl();
            this.lblHeaderBoundHouse = new System.Windows.Forms.Label();
            this.lblHeaderSplitReference = new DevExpress.XtraEditors.LabelControl();
            this.lblHeaderBoundSplitReference = new System.Windows.Forms.Label();
            this.lblHeaderJobReference = new DevExpress.XtraEditors.LabelControl();
            this.lblHeaderBoundJobReference = new System.Windows.Forms.Label();
            this.lblCollectFromDeliverTo = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblTownCity = new DevExpress.XtraEditors.LabelControl();
            this.lblCountyState = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblPieces = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblKg = new DevExpress.XtraEditors.LabelControl();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblOtherInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblCollectionDeliveryDate = new DevExpress.XtraEditors.LabelControl();
            this.lblTime = new DevExpress.XtraEditors.LabelControl();
            this.lblYourReference = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportCompany = new DevExpress.XtraEditors.LabelControl();
            this.lblPersonCollectingDelivering = new DevExpress.XtraEditors.LabelControl();
            this.lblDriverId = new DevExpress.XtraEditors.LabelControl();
            this.lblVehicleRegistration = new DevExpress.XtraEditors.LabelControl();
            this.lblPackagesMarks = new DevExpress.XtraEditors.LabelControl();
            this.txtCountryCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beCountryName = new DevExpress.XtraEditors.ButtonEdit();
            this.tlpHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tlpCollectionDeliveryNoteRecord = new System.Windows.Forms.TableLayoutPanel();
            this.btnSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet3 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTownCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCountyState = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPieces = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTime = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtYourReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTransportCompany = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDriverId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtVehicleRegistration = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.txtPackagesMarks = new DevExpress.XtraEditors.MemoEdit();
            this.chkSuppressShipper = new DevExpress.XtraEditors.CheckEdit();
            this.chkSuppressConsignee = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintPhotograph = new DevExpress.XtraEditors.CheckEdit();
            this.dteCollectionDate = new DevExpress.XtraEditors.DateEdit();
            this.lblGoodsDescription2 = new DevExpress.XtraEditors.LabelControl();
            this.cboPersonCollecting = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtOtherInfo = new DevExpress.XtraEditors.MemoEdit();
            this.lblCollectFrom = new DevExpress.XtraEditors.LabelControl();
            this.btnCollectFromSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCollectFromAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtCollectFromStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCollectFromStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCollectFromStreet3 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCollectFromTownCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCollectFromTownCity = new DevExpress.XtraEditors.LabelControl();
            this.lblCollectFromCountyState = new DevExpress.XtraEditors.LabelControl();
            this.txtCollectFromCountyState = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCollectFromPostCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCollectFromPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCollectFromCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtCollectFromCountryCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beCollectFromCountryName = new DevExpress.XtraEditors.ButtonEdit();
            this.cbmCollectionDeliveryNote = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExMaskExtenderProvider1 = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).BeginInit();
            this.tlpHeaderPanel.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.tlpCollectionDeliveryNoteRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTownCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountyState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPieces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYourReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVehicleRegistration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackagesMarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuppressShipper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuppressConsignee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPhotograph.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCollectionDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCollectionDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPersonCollecting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCollectFromSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromStreet3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromTownCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromCountyState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCollectFromCountryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCollectionDeliveryNote)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSaveAndClose,
            this.btnDelete,
            this.btnPrint,
            this.btnCreatePdf});
            this.barManager1.MaxItemId = 7;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreatePdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Caption = "&Save && Close";
            this.btnSaveAndClose.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.disk;
            this.btnSaveAndClose.Id = 0;
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.printer;
            this.btnPrint.Id = 5;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCreatePdf
            // 
            this.btnCreatePdf.Caption = "Create PDF";
            this.btnCreatePdf.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.NewDocument;
            this.btnCreatePdf.Id = 6;
            this.btnCreatePdf.Name = "btnCreatePdf";
            this.btnCreatePdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.bullet_cross;            
            this.btnDelete.Id = 1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(970, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 656);
            this.barDockControlBottom.Size = new System.Drawing.Size(970, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 625);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(970, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 625);
            // 
            // lblHeaderReference
            // 
            this.lblHeaderReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHeaderReference.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderReference.Location = new System.Drawing.Point(23, 15);
            this.lblHeaderReference.Name = "lblHeaderReference";
            this.lblHeaderReference.Size = new System.Drawing.Size(54, 13);
            this.lblHeaderReference.TabIndex = 0;
            this.lblHeaderReference.Text = "Reference:";
            // 
            // lblHeaderBoundReference
            // 
            this.lblHeaderBoundReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderBoundReference.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderBoundReference.Location = new System.Drawing.Point(83, 10);
            this.lblHeaderBoundReference.Name = "lblHeaderBoundReference";
            this.lblHeaderBoundReference.Size = new System.Drawing.Size(94, 23);
            this.lblHeaderBoundReference.TabIndex = 1;
            this.lblHeaderBoundReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderMaster
            // 
            this.lblHeaderMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHeaderMaster.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderMaster.Location = new System.Drawing.Point(220, 15);
            this.lblHeaderMaster.Name = "lblHeaderMaster";
            this.lblHeaderMaster.Size = new System.Drawing.Size(37, 13);
            this.lblHeaderMaster.TabIndex = 2;
            this.lblHeaderMaster.Text = "Master:";
            // 
            // lblHeaderBoundMaster
            // 
            this.lblHeaderBoundMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderBoundMaster.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderBoundMaster.Location = new System.Drawing.Point(263, 10);
            this.lblHeaderBoundMaster.Name = "lblHeaderBoundMaster";
            this.lblHeaderBoundMaster.Size = new System.Drawing.Size(127, 23);
            this.lblHeaderBoundMaster.TabIndex = 3;
            this.lblHeaderBoundMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderHouse
            // 
            this.lblHeaderHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHeaderHouse.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderHouse.Location = new System.Drawing.Point(436, 15);
            this.lblHeaderHouse.Name = "lblHeaderHouse";
            this.lblHeaderHouse.Size = new System.Drawing.Size(34, 13);
            this.lblHeaderHouse.TabIndex = 4;
            this.lblHeaderHouse.Text = "House:";
            // 
            // lblHeaderBoundHouse
            // 
            this.lblHeaderBoundHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderBoundHouse.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderBoundHouse.Location = new System.Drawing.Point(476, 10);
            this.lblHeaderBoundHouse.Name = "lblHeaderBoundHouse";
            this.lblHeaderBoundHouse.Size = new System.Drawing.Size(127, 23);
            this.lblHeaderBoundHouse.TabIndex = 5;
            this.lblHeaderBoundHouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderSplitReference
            // 
            this.lblHeaderSplitReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHeaderSplitReference.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderSplitReference.Location = new System.Drawing.Point(626, 15);
            this.lblHeaderSplitReference.Name = "lblHeaderSplitReference";
            this.lblHeaderSplitReference.Size = new System.Drawing.Size(23, 13);
            this.lblHeaderSplitReference.TabIndex = 6;
            this.lblHeaderSplitReference.Text = "SRF:";
            // 
            // lblHeaderBoundSplitReference
            // 
            this.lblHeaderBoundSplitReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderBoundSplitReference.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderBoundSplitReference.Location = new System.Drawing.Point(655, 10);
            this.lblHeaderBoundSplitReference.Name = "lblHeaderBoundSplitReference";
            this.lblHeaderBoundSplitReference.Size = new System.Drawing.Size(44, 23);
            this.lblHeaderBoundSplitReference.TabIndex = 7;
            this.lblHeaderBoundSplitReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderJobReference
            // 
            this.lblHeaderJobReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHeaderJobReference.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderJobReference.Location = new System.Drawing.Point(727, 15);
            this.lblHeaderJobReference.Name = "lblHeaderJobReference";
            this.lblHeaderJobReference.Size = new System.Drawing.Size(42, 13);
            this.lblHeaderJobReference.TabIndex = 8;
            this.lblHeaderJobReference.Text = "Our Ref:";
            // 
            // lblHeaderBoundJobReference
            // 
            this.lblHeaderBoundJobReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderBoundJobReference.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderBoundJobReference.Location = new System.Drawing.Point(775, 10);
            this.lblHeaderBoundJobReference.Name = "lblHeaderBoundJobReference";
            this.lblHeaderBoundJobReference.Size = new System.Drawing.Size(174, 23);
            this.lblHeaderBoundJobReference.TabIndex = 9;
            this.lblHeaderBoundJobReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCollectFromDeliverTo
            // 
            this.lblCollectFromDeliverTo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectFromDeliverTo.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectFromDeliverTo.Location = new System.Drawing.Point(17, 7);
            this.lblCollectFromDeliverTo.Name = "lblCollectFromDeliverTo";
            this.lblCollectFromDeliverTo.Size = new System.Drawing.Size(50, 13);
            this.lblCollectFromDeliverTo.TabIndex = 0;
            this.lblCollectFromDeliverTo.Text = "Deliver to:";
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAddress.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblAddress.Location = new System.Drawing.Point(24, 34);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(43, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address:";
            // 
            // lblTownCity
            // 
            this.lblTownCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTownCity.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTownCity.Location = new System.Drawing.Point(14, 115);
            this.lblTownCity.Name = "lblTownCity";
            this.lblTownCity.Size = new System.Drawing.Size(53, 13);
            this.lblTownCity.TabIndex = 6;
            this.lblTownCity.Text = "Town/City:";
            // 
            // lblCountyState
            // 
            this.lblCountyState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountyState.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCountyState.Location = new System.Drawing.Point(3, 142);
            this.lblCountyState.Name = "lblCountyState";
            this.lblCountyState.Size = new System.Drawing.Size(69, 13);
            this.lblCountyState.TabIndex = 8;
            this.lblCountyState.Text = "County/State:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblPostCode.Location = new System.Drawing.Point(14, 169);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(53, 13);
            this.lblPostCode.TabIndex = 10;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCountry.Location = new System.Drawing.Point(171, 169);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 12;
            this.lblCountry.Text = "Country:";
            // 
            // lblPieces
            // 
            this.lblPieces.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPieces.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblPieces.Location = new System.Drawing.Point(33, 196);
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.lblPieces, 2);
            this.lblPieces.Name = "lblPieces";
            this.lblPieces.Size = new System.Drawing.Size(34, 13);
            this.lblPieces.TabIndex = 15;
            this.lblPieces.Text = "Pieces:";
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossWeight.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.lblGrossWeight, 2);
            this.lblGrossWeight.Location = new System.Drawing.Point(236, 196);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.lblGrossWeight, 2);
            this.lblGrossWeight.Size = new System.Drawing.Size(68, 13);
            this.lblGrossWeight.TabIndex = 17;
            this.lblGrossWeight.Text = "Gross Weight:";
            // 
            // lblKg
            // 
            this.lblKg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKg.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblKg.Location = new System.Drawing.Point(398, 196);
            this.lblKg.Name = "lblKg";
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.lblKg, 2);
            this.lblKg.Size = new System.Drawing.Size(12, 13);
            this.lblKg.TabIndex = 19;
            this.lblKg.Text = "Kg";
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblGoodsDescription.Location = new System.Drawing.Point(37, 229);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(30, 13);
            this.lblGoodsDescription.TabIndex = 20;
            this.lblGoodsDescription.Text = "Goods";
            // 
            // lblOtherInfo
            // 
            this.lblOtherInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOtherInfo.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblOtherInfo.Location = new System.Drawing.Point(12, 355);
            this.lblOtherInfo.Name = "lblOtherInfo";
            this.lblOtherInfo.Size = new System.Drawing.Size(55, 13);
            this.lblOtherInfo.TabIndex = 23;
            this.lblOtherInfo.Text = "Other Info:";
            // 
            // lblCollectionDeliveryDate
            // 
            this.lblCollectionDeliveryDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectionDeliveryDate.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectionDeliveryDate.Location = new System.Drawing.Point(478, 7);
            this.lblCollectionDeliveryDate.Name = "lblCollectionDeliveryDate";
            this.lblCollectionDeliveryDate.Size = new System.Drawing.Size(76, 13);
            this.lblCollectionDeliveryDate.TabIndex = 25;
            this.lblCollectionDeliveryDate.Text = "Collection Date:";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTime.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.lblTime, 2);
            this.lblTime.Location = new System.Drawing.Point(863, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(26, 13);
            this.lblTime.TabIndex = 27;
            this.lblTime.Text = "Time:";
            // 
            // lblYourReference
            // 
            this.lblYourReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblYourReference.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblYourReference.Location = new System.Drawing.Point(475, 34);
            this.lblYourReference.Name = "lblYourReference";
            this.lblYourReference.Size = new System.Drawing.Size(79, 13);
            this.lblYourReference.TabIndex = 29;
            this.lblYourReference.Text = "Your Reference:";
            // 
            // lblTransportCompany
            // 
            this.lblTransportCompany.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportCompany.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTransportCompany.Location = new System.Drawing.Point(455, 60);
            this.lblTransportCompany.Name = "lblTransportCompany";
            this.lblTransportCompany.Size = new System.Drawing.Size(99, 13);
            this.lblTransportCompany.TabIndex = 31;
            this.lblTransportCompany.Text = "Transport Company:";
            // 
            // lblPersonCollectingDelivering
            // 
            this.lblPersonCollectingDelivering.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPersonCollectingDelivering.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblPersonCollectingDelivering.Location = new System.Drawing.Point(468, 87);
            this.lblPersonCollectingDelivering.Name = "lblPersonCollectingDelivering";
            this.lblPersonCollectingDelivering.Size = new System.Drawing.Size(86, 13);
            this.lblPersonCollectingDelivering.TabIndex = 33;
            this.lblPersonCollectingDelivering.Text = "Person Collecting:";
            // 
            // lblDriverId
            // 
            this.lblDriverId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDriverId.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDriverId.Location = new System.Drawing.Point(507, 115);
            this.lblDriverId.Name = "lblDriverId";
            this.lblDriverId.Size = new System.Drawing.Size(47, 13);
            this.lblDriverId.TabIndex = 35;
            this.lblDriverId.Text = "Driver ID:";
            // 
            // lblVehicleRegistration
            // 
            this.lblVehicleRegistration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVehicleRegistration.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblVehicleRegistration.Location = new System.Drawing.Point(456, 142);
            this.lblVehicleRegistration.Name = "lblVehicleRegistration";
            this.lblVehicleRegistration.Size = new System.Drawing.Size(98, 13);
            this.lblVehicleRegistration.TabIndex = 37;
            this.lblVehicleRegistration.Text = "Vehicle Registration:";
            // 
            // lblPackagesMarks
            // 
            this.lblPackagesMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackagesMarks.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblPackagesMarks.Location = new System.Drawing.Point(496, 229);
            this.lblPackagesMarks.Name = "lblPackagesMarks";
            this.lblPackagesMarks.Size = new System.Drawing.Size(58, 13);
            this.lblPackagesMarks.TabIndex = 42;
            this.lblPackagesMarks.Text = "Pkgs/Marks:";
            // 
            // txtCountryCode
            // 
            this.txtCountryCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCountryCode.EditMask = "[a-zA-Z]{2}";
            this.txtCountryCode.Location = new System.Drawing.Point(220, 165);
            this.txtCountryCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountryCode.Properties.Mask.EditMask = "[a-zA-Z]{2}";
            this.txtCountryCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountryCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountryCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtCountryCode, "CountryCode");
            this.txtCountryCode.SelectAllOnEnter = false;
            this.txtCountryCode.ShowPlaceHolders = false;
            this.txtCountryCode.Size = new System.Drawing.Size(34, 20);
            this.txtCountryCode.TabIndex = 13;
            this.txtCountryCode.TextBehavior.CueBannerText = null;
            this.txtCountryCode.UseMaskAsDisplayFormat = true;
            // 
            // beCountryName
            // 
            this.beCountryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.beCountryName, 3);
            this.beCountryName.Location = new System.Drawing.Point(260, 165);
            this.beCountryName.Name = "beCountryName";
            this.beCountryName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountryName.Properties.ReadOnly = true;
            this.beCountryName.Size = new System.Drawing.Size(174, 20);
            this.beCountryName.TabIndex = 14;
            this.beCountryName.TabStop = false;
            // 
            // tlpHeaderPanel
            // 
            this.tlpHeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderPanel.ColumnCount = 10;
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderReference, 0, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderBoundReference, 1, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderMaster, 2, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderBoundMaster, 3, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderHouse, 4, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderBoundHouse, 5, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderSplitReference, 6, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderBoundSplitReference, 7, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderJobReference, 8, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblHeaderBoundJobReference, 9, 0);
            this.tlpHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderPanel.Name = "tlpHeaderPanel";
            this.tlpHeaderPanel.RowCount = 1;
            this.tlpHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaderPanel.Size = new System.Drawing.Size(952, 43);
            this.tlpHeaderPanel.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.tlpHeaderPanel);
            this.pnlHeader.Location = new System.Drawing.Point(8, 37);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(954, 45);
            this.pnlHeader.TabIndex = 19;
            // 
            // tlpCollectionDeliveryNoteRecord
            // 
            this.tlpCollectionDeliveryNoteRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.ColumnCount = 15;
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.81029F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.86956F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.81347F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.63500F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpCollectionDeliveryNoteRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.87167F));
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.btnSearch, 1, 0);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectFromDeliverTo, 0, 0);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblAddress, 0, 1);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblTownCity, 0, 4);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCountyState, 0, 5);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblPostCode, 0, 6);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblPieces, 0, 7);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectionDeliveryDate, 7, 0);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblTime, 12, 0);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblYourReference, 7, 1);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblTransportCompany, 7, 2);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblPersonCollectingDelivering, 7, 3);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblDriverId, 7, 4);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblVehicleRegistration, 7, 5);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblPackagesMarks, 7, 10);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCountry, 2, 6);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCountryCode, 3, 6);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.beCountryName, 4, 6);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblKg, 6, 7);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtStreet1, 1, 1);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtStreet2, 1, 2);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtStreet3, 1, 3);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtTownCity, 1, 4);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCountyState, 1, 5);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtPostCode, 1, 6);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtPieces, 1, 7);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtGrossWeight, 5, 7);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtTime, 14, 0);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtYourReference, 8, 1);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtTransportCompany, 8, 2);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtDriverId, 8, 4);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtVehicleRegistration, 8, 5);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtGoodsDescription, 1, 10);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtPackagesMarks, 8, 10);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblGrossWeight, 3, 7);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.chkSuppressShipper, 9, 6);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.chkSuppressConsignee, 8, 7);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.chkPrintPhotograph, 12, 6);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.dteCollectionDate, 8, 0);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblGoodsDescription, 0, 10);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblGoodsDescription2, 0, 11);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.cboPersonCollecting, 8, 3);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblOtherInfo, 0, 13);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtOtherInfo, 1, 13);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectFrom, 7, 13);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.btnCollectFromSearch, 8, 13);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectFromAddress, 7, 14);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCollectFromStreet1, 8, 14);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCollectFromStreet2, 8, 15);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCollectFromStreet3, 8, 16);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCollectFromTownCity, 8, 17);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectFromTownCity, 7, 17);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectFromCountyState, 7, 18);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCollectFromCountyState, 8, 18);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectFromPostCode, 7, 19);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCollectFromPostCode, 8, 19);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.lblCollectFromCountry, 9, 19);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.txtCollectFromCountryCode, 10, 19);
            this.tlpCollectionDeliveryNoteRecord.Controls.Add(this.beCollectFromCountryName, 11, 19);
            this.tlpCollectionDeliveryNoteRecord.Location = new System.Drawing.Point(8, 94);
            this.tlpCollectionDeliveryNoteRecord.Name = "tlpCollectionDeliveryNoteRecord";
            this.tlpCollectionDeliveryNoteRecord.RowCount = 21;
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCollectionDeliveryNoteRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpCollectionDeliveryNoteRecord.Size = new System.Drawing.Size(953, 552);
            this.tlpCollectionDeliveryNoteRecord.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.btnSearch, 6);
            this.btnSearch.Location = new System.Drawing.Point(73, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("btnSearch.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.btnSearch.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,200}";
            this.btnSearch.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnSearch.Properties.Mask.ShowPlaceHolders = false;
            this.btnSearch.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.btnSearch.Properties.NullText = "Enter a Short Code, TIN or Account Name";
            this.btnSearch.Size = new System.Drawing.Size(361, 22);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnBtnSearchButtonClick);
            this.btnSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnBtnSearchKeyPress);
            // 
            // txtStreet1
            // 
            this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtStreet1, 6);
            this.txtStreet1.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet1.Location = new System.Drawing.Point(73, 30);
            this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Name = "txtStreet1";
            this.txtStreet1.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet1.SelectAllOnEnter = false;
            this.txtStreet1.ShowPlaceHolders = false;
            this.txtStreet1.Size = new System.Drawing.Size(361, 20);
            this.txtStreet1.TabIndex = 3;
            this.txtStreet1.TextBehavior.CueBannerText = null;
            this.txtStreet1.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet2
            // 
            this.txtStreet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtStreet2, 6);
            this.txtStreet2.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet2.Location = new System.Drawing.Point(73, 57);
            this.txtStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet2.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet2.SelectAllOnEnter = false;
            this.txtStreet2.ShowPlaceHolders = false;
            this.txtStreet2.Size = new System.Drawing.Size(361, 20);
            this.txtStreet2.TabIndex = 4;
            this.txtStreet2.TextBehavior.CueBannerText = null;
            this.txtStreet2.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet3
            // 
            this.txtStreet3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtStreet3, 6);
            this.txtStreet3.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet3.Location = new System.Drawing.Point(73, 84);
            this.txtStreet3.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet3.Name = "txtStreet3";
            this.txtStreet3.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet3.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet3.SelectAllOnEnter = false;
            this.txtStreet3.ShowPlaceHolders = false;
            this.txtStreet3.Size = new System.Drawing.Size(361, 20);
            this.txtStreet3.TabIndex = 5;
            this.txtStreet3.TextBehavior.CueBannerText = null;
            this.txtStreet3.UseMaskAsDisplayFormat = true;
            // 
            // txtTownCity
            // 
            this.txtTownCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtTownCity, 6);
            this.txtTownCity.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtTownCity.Location = new System.Drawing.Point(73, 111);
            this.txtTownCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTownCity.Name = "txtTownCity";
            this.txtTownCity.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtTownCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTownCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtTownCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTownCity.SelectAllOnEnter = false;
            this.txtTownCity.ShowPlaceHolders = false;
            this.txtTownCity.Size = new System.Drawing.Size(361, 20);
            this.txtTownCity.TabIndex = 7;
            this.txtTownCity.TextBehavior.CueBannerText = null;
            this.txtTownCity.UseMaskAsDisplayFormat = true;
            // 
            // txtCountyState
            // 
            this.txtCountyState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtCountyState, 6);
            this.txtCountyState.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCountyState.Location = new System.Drawing.Point(73, 138);
            this.txtCountyState.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountyState.Name = "txtCountyState";
            this.txtCountyState.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCountyState.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountyState.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountyState.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCountyState.SelectAllOnEnter = false;
            this.txtCountyState.ShowPlaceHolders = false;
            this.txtCountyState.Size = new System.Drawing.Size(361, 20);
            this.txtCountyState.TabIndex = 9;
            this.txtCountyState.TextBehavior.CueBannerText = null;
            this.txtCountyState.UseMaskAsDisplayFormat = true;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostCode.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtPostCode.Location = new System.Drawing.Point(73, 165);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtPostCode, "AddressPostCode");
            this.txtPostCode.SelectAllOnEnter = false;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(82, 20);
            this.txtPostCode.TabIndex = 11;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // txtPieces
            // 
            this.txtPieces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtPieces, 2);
            this.txtPieces.EditMask = "[0-9]{1,7}";
            this.txtPieces.Location = new System.Drawing.Point(73, 192);
            this.txtPieces.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPieces.Name = "txtPieces";
            this.txtPieces.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPieces.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPieces.Properties.Mask.EditMask = "[0-9]{1,7}";
            this.txtPieces.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPieces.Properties.Mask.ShowPlaceHolders = false;
            this.txtPieces.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtPieces, "Numeric1to7");
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.txtPieces, 2);
            this.txtPieces.SelectAllOnEnter = false;
            this.txtPieces.ShowPlaceHolders = false;
            this.txtPieces.Size = new System.Drawing.Size(141, 20);
            this.txtPieces.TabIndex = 16;
            this.txtPieces.TextBehavior.CueBannerText = null;
            this.txtPieces.UseMaskAsDisplayFormat = true;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossWeight.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossWeight.Location = new System.Drawing.Point(310, 192);
            this.txtGrossWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossWeight.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtGrossWeight, "Decimal11Point3");
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.txtGrossWeight, 2);
            this.txtGrossWeight.SelectAllOnEnter = false;
            this.txtGrossWeight.ShowPlaceHolders = false;
            this.txtGrossWeight.Size = new System.Drawing.Size(82, 20);
            this.txtGrossWeight.TabIndex = 18;
            this.txtGrossWeight.TextBehavior.CueBannerText = null;
            this.txtGrossWeight.UseMaskAsDisplayFormat = true;
            // 
            // txtTime
            // 
            this.txtTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTime.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,10}";
            this.txtTime.Location = new System.Drawing.Point(895, 3);
            this.txtTime.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTime.Name = "txtTime";
            this.txtTime.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,10}";
            this.txtTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTime.Properties.Mask.ShowPlaceHolders = false;
            this.txtTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTime.SelectAllOnEnter = false;
            this.txtTime.ShowPlaceHolders = false;
            this.txtTime.Size = new System.Drawing.Size(55, 20);
            this.txtTime.TabIndex = 28;
            this.txtTime.TextBehavior.CueBannerText = null;
            this.txtTime.UseMaskAsDisplayFormat = true;
            // 
            // txtYourReference
            // 
            this.txtYourReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtYourReference, 7);
            this.txtYourReference.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtYourReference.Location = new System.Drawing.Point(560, 30);
            this.txtYourReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtYourReference.Name = "txtYourReference";
            this.txtYourReference.Properties.Mask.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtYourReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtYourReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtYourReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtYourReference, "AlphaNumeric50WithSpaceAndHyphen");
            this.txtYourReference.SelectAllOnEnter = true;
            this.txtYourReference.ShowPlaceHolders = false;
            this.txtYourReference.Size = new System.Drawing.Size(390, 20);
            this.txtYourReference.TabIndex = 30;
            this.txtYourReference.TextBehavior.CueBannerText = null;
            this.txtYourReference.TextBehavior.SelectAllOnEnter = true;
            this.txtYourReference.UseMaskAsDisplayFormat = true;
            // 
            // txtTransportCompany
            // 
            this.txtTransportCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtTransportCompany, 7);
            this.txtTransportCompany.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtTransportCompany.Location = new System.Drawing.Point(560, 57);
            this.txtTransportCompany.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCompany.Name = "txtTransportCompany";
            this.txtTransportCompany.Properties.Mask.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtTransportCompany.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCompany.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportCompany.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtTransportCompany, "AlphaNumeric50WithSpaceAndHyphen");
            this.txtTransportCompany.SelectAllOnEnter = false;
            this.txtTransportCompany.ShowPlaceHolders = false;
            this.txtTransportCompany.Size = new System.Drawing.Size(390, 20);
            this.txtTransportCompany.TabIndex = 32;
            this.txtTransportCompany.TextBehavior.CueBannerText = null;
            this.txtTransportCompany.UseMaskAsDisplayFormat = true;
            // 
            // txtDriverId
            // 
            this.txtDriverId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtDriverId, 7);
            this.txtDriverId.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtDriverId.Location = new System.Drawing.Point(560, 111);
            this.txtDriverId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDriverId.Name = "txtDriverId";
            this.txtDriverId.Properties.Mask.EditMask = "[a-zA-Z0-9 \\-]{0,50}";
            this.txtDriverId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDriverId.Properties.Mask.ShowPlaceHolders = false;
            this.txtDriverId.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtDriverId, "AlphaNumeric50WithSpaceAndHyphen");
            this.txtDriverId.SelectAllOnEnter = false;
            this.txtDriverId.ShowPlaceHolders = false;
            this.txtDriverId.Size = new System.Drawing.Size(390, 20);
            this.txtDriverId.TabIndex = 36;
            this.txtDriverId.TextBehavior.CueBannerText = null;
            this.txtDriverId.UseMaskAsDisplayFormat = true;
            // 
            // txtVehicleRegistration
            // 
            this.txtVehicleRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtVehicleRegistration, 4);
            this.txtVehicleRegistration.EditMask = "[A-Za-z0-9]{1,20}";
            this.txtVehicleRegistration.Location = new System.Drawing.Point(560, 138);
            this.txtVehicleRegistration.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVehicleRegistration.Name = "txtVehicleRegistration";
            this.txtVehicleRegistration.Properties.Mask.EditMask = "[A-Za-z0-9]{1,20}";
            this.txtVehicleRegistration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVehicleRegistration.Properties.Mask.ShowPlaceHolders = false;
            this.txtVehicleRegistration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtVehicleRegistration, "AlphaNumeric1To20");
            this.txtVehicleRegistration.SelectAllOnEnter = false;
            this.txtVehicleRegistration.ShowPlaceHolders = false;
            this.txtVehicleRegistration.Size = new System.Drawing.Size(259, 20);
            this.txtVehicleRegistration.TabIndex = 38;
            this.txtVehicleRegistration.TextBehavior.CueBannerText = null;
            this.txtVehicleRegistration.UseMaskAsDisplayFormat = true;
            // 
            // txtGoodsDescription
            // 
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtGoodsDescription, 6);
            this.txtGoodsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGoodsDescription.Location = new System.Drawing.Point(73, 229);
            this.txtGoodsDescription.Name = "txtGoodsDescription";
            this.txtGoodsDescription.Properties.MaxLength = 280;
            this.txtGoodsDescription.Properties.BeforeShowMenu += txtGoodsDescription_BeforeShowMenu;
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.txtGoodsDescription, 3);
            this.txtGoodsDescription.Size = new System.Drawing.Size(361, 120);
            this.txtGoodsDescription.TabIndex = 22;
            // 
            // txtPackagesMarks
            // 
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtPackagesMarks, 7);
            this.txtPackagesMarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPackagesMarks.Location = new System.Drawing.Point(560, 229);
            this.txtPackagesMarks.Name = "txtPackagesMarks";
            this.txtPackagesMarks.Properties.MaxLength = 280;
            this.txtPackagesMarks.Properties.BeforeShowMenu += txtPackagesMarks_BeforeShowMenu;
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.txtPackagesMarks, 3);
            this.txtPackagesMarks.Size = new System.Drawing.Size(390, 120);
            this.txtPackagesMarks.TabIndex = 43;
            // 
            // chkSuppressShipper
            // 
            this.chkSuppressShipper.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.chkSuppressShipper, 3);
            this.chkSuppressShipper.Location = new System.Drawing.Point(677, 166);
            this.chkSuppressShipper.MenuManager = this.barManager1;
            this.chkSuppressShipper.Name = "chkSuppressShipper";
            this.chkSuppressShipper.Properties.Caption = "Suppress Shipper Details";
            this.chkSuppressShipper.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkSuppressShipper.Size = new System.Drawing.Size(142, 19);
            this.chkSuppressShipper.TabIndex = 39;
            // 
            // chkSuppressConsignee
            // 
            this.chkSuppressConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.chkSuppressConsignee, 4);
            this.chkSuppressConsignee.Location = new System.Drawing.Point(663, 193);
            this.chkSuppressConsignee.MenuManager = this.barManager1;
            this.chkSuppressConsignee.Name = "chkSuppressConsignee";
            this.chkSuppressConsignee.Properties.Caption = "Suppress Consignee Details";
            this.chkSuppressConsignee.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.chkSuppressConsignee, 2);
            this.chkSuppressConsignee.Size = new System.Drawing.Size(156, 19);
            this.chkSuppressConsignee.TabIndex = 41;
            // 
            // chkPrintPhotograph
            // 
            this.chkPrintPhotograph.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.chkPrintPhotograph, 3);
            this.chkPrintPhotograph.Location = new System.Drawing.Point(845, 166);
            this.chkPrintPhotograph.MenuManager = this.barManager1;
            this.chkPrintPhotograph.Name = "chkPrintPhotograph";
            this.chkPrintPhotograph.Properties.Caption = "Print Photograph";
            this.chkPrintPhotograph.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkPrintPhotograph.Size = new System.Drawing.Size(105, 19);
            this.chkPrintPhotograph.TabIndex = 40;
            // 
            // dteCollectionDate
            // 
            this.dteCollectionDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.dteCollectionDate, 4);
            this.dteCollectionDate.EditValue = null;
            this.dteCollectionDate.Location = new System.Drawing.Point(560, 3);
            this.dteCollectionDate.MenuManager = this.barManager1;
            this.dteCollectionDate.Name = "dteCollectionDate";
            this.dteCollectionDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCollectionDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCollectionDate.Size = new System.Drawing.Size(259, 20);
            this.dteCollectionDate.TabIndex = 26;
            // 
            // lblGoodsDescription2
            // 
            this.lblGoodsDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription2.Location = new System.Drawing.Point(10, 244);
            this.lblGoodsDescription2.Name = "lblGoodsDescription2";
            this.lblGoodsDescription2.Size = new System.Drawing.Size(57, 13);
            this.lblGoodsDescription2.TabIndex = 21;
            this.lblGoodsDescription2.Text = "Description:";
            // 
            // cboPersonCollecting
            // 
            this.cboPersonCollecting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.cboPersonCollecting, 7);
            this.cboPersonCollecting.Location = new System.Drawing.Point(560, 84);
            this.cboPersonCollecting.MenuManager = this.barManager1;
            this.cboPersonCollecting.Name = "cboPersonCollecting";
            this.cboPersonCollecting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.cboPersonCollecting.Properties.PopupFormMinSize = new System.Drawing.Size(0, 20);
            this.cboPersonCollecting.Size = new System.Drawing.Size(390, 20);
            this.cboPersonCollecting.TabIndex = 34;
            this.cboPersonCollecting.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPersonCollectingButtonClick);
            // 
            // txtOtherInfo
            // 
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtOtherInfo, 6);
            this.txtOtherInfo.Location = new System.Drawing.Point(73, 355);
            this.txtOtherInfo.Name = "txtOtherInfo";
            this.txtOtherInfo.Properties.MaxLength = 500;
            this.txtOtherInfo.Properties.BeforeShowMenu += txtOtherInfo_BeforeShowMenu;
            this.tlpCollectionDeliveryNoteRecord.SetRowSpan(this.txtOtherInfo, 4);
            this.txtOtherInfo.Size = new System.Drawing.Size(361, 102);
            this.txtOtherInfo.TabIndex = 24;
            // 
            // lblCollectFrom
            // 
            this.lblCollectFrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectFrom.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectFrom.Location = new System.Drawing.Point(493, 359);
            this.lblCollectFrom.Name = "lblCollectFrom";
            this.lblCollectFrom.Size = new System.Drawing.Size(61, 13);
            this.lblCollectFrom.TabIndex = 44;
            this.lblCollectFrom.Text = "Collect from:";
            // 
            // btnCollectFromSearch
            // 
            this.btnCollectFromSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.btnCollectFromSearch, 7);
            this.btnCollectFromSearch.Location = new System.Drawing.Point(560, 355);
            this.btnCollectFromSearch.Name = "btnCollectFromSearch";
            this.btnCollectFromSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("btnCollectFromSearch.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.btnCollectFromSearch.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,200}";
            this.btnCollectFromSearch.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnCollectFromSearch.Properties.Mask.ShowPlaceHolders = false;
            this.btnCollectFromSearch.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.btnCollectFromSearch.Properties.NullText = "Enter a Short Code, TIN or Account Name";
            this.btnCollectFromSearch.Size = new System.Drawing.Size(390, 22);
            this.btnCollectFromSearch.TabIndex = 45;
            this.btnCollectFromSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnBtnCollectFromSearchButtonClick);
            this.btnCollectFromSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnBtnCollectFromSearchKeyPress);
            // 
            // lblCollectFromAddress
            // 
            this.lblCollectFromAddress.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectFromAddress.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectFromAddress.Location = new System.Drawing.Point(511, 386);
            this.lblCollectFromAddress.Name = "lblCollectFromAddress";
            this.lblCollectFromAddress.Size = new System.Drawing.Size(43, 13);
            this.lblCollectFromAddress.TabIndex = 46;
            this.lblCollectFromAddress.Text = "Address:";
            // 
            // txtCollectFromStreet1
            // 
            this.txtCollectFromStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtCollectFromStreet1, 7);
            this.txtCollectFromStreet1.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromStreet1.Location = new System.Drawing.Point(560, 382);
            this.txtCollectFromStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromStreet1.Name = "txtCollectFromStreet1";
            this.txtCollectFromStreet1.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromStreet1.Properties.Mask.ShowPlaceHolders = false;
            this.txtCollectFromStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCollectFromStreet1.SelectAllOnEnter = false;
            this.txtCollectFromStreet1.ShowPlaceHolders = false;
            this.txtCollectFromStreet1.Size = new System.Drawing.Size(390, 20);
            this.txtCollectFromStreet1.TabIndex = 47;
            this.txtCollectFromStreet1.TextBehavior.CueBannerText = null;
            this.txtCollectFromStreet1.UseMaskAsDisplayFormat = true;
            // 
            // txtCollectFromStreet2
            // 
            this.txtCollectFromStreet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtCollectFromStreet2, 7);
            this.txtCollectFromStreet2.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromStreet2.Location = new System.Drawing.Point(560, 409);
            this.txtCollectFromStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromStreet2.Name = "txtCollectFromStreet2";
            this.txtCollectFromStreet2.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromStreet2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromStreet2.Properties.Mask.ShowPlaceHolders = false;
            this.txtCollectFromStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCollectFromStreet2.SelectAllOnEnter = false;
            this.txtCollectFromStreet2.ShowPlaceHolders = false;
            this.txtCollectFromStreet2.Size = new System.Drawing.Size(390, 20);
            this.txtCollectFromStreet2.TabIndex = 48;
            this.txtCollectFromStreet2.TextBehavior.CueBannerText = null;
            this.txtCollectFromStreet2.UseMaskAsDisplayFormat = true;
            // 
            // txtCollectFromStreet3
            // 
            this.txtCollectFromStreet3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtCollectFromStreet3, 7);
            this.txtCollectFromStreet3.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromStreet3.Location = new System.Drawing.Point(560, 436);
            this.txtCollectFromStreet3.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromStreet3.Name = "txtCollectFromStreet3";
            this.txtCollectFromStreet3.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromStreet3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromStreet3.Properties.Mask.ShowPlaceHolders = false;
            this.txtCollectFromStreet3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCollectFromStreet3.SelectAllOnEnter = false;
            this.txtCollectFromStreet3.ShowPlaceHolders = false;
            this.txtCollectFromStreet3.Size = new System.Drawing.Size(390, 20);
            this.txtCollectFromStreet3.TabIndex = 49;
            this.txtCollectFromStreet3.TextBehavior.CueBannerText = null;
            this.txtCollectFromStreet3.UseMaskAsDisplayFormat = true;
            // 
            // txtCollectFromTownCity
            // 
            this.txtCollectFromTownCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtCollectFromTownCity, 7);
            this.txtCollectFromTownCity.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromTownCity.Location = new System.Drawing.Point(560, 463);
            this.txtCollectFromTownCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromTownCity.Name = "txtCollectFromTownCity";
            this.txtCollectFromTownCity.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromTownCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromTownCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCollectFromTownCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCollectFromTownCity.SelectAllOnEnter = false;
            this.txtCollectFromTownCity.ShowPlaceHolders = false;
            this.txtCollectFromTownCity.Size = new System.Drawing.Size(390, 20);
            this.txtCollectFromTownCity.TabIndex = 50;
            this.txtCollectFromTownCity.TextBehavior.CueBannerText = null;
            this.txtCollectFromTownCity.UseMaskAsDisplayFormat = true;
            // 
            // lblCollectFromTownCity
            // 
            this.lblCollectFromTownCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectFromTownCity.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectFromTownCity.Location = new System.Drawing.Point(501, 467);
            this.lblCollectFromTownCity.Name = "lblCollectFromTownCity";
            this.lblCollectFromTownCity.Size = new System.Drawing.Size(53, 13);
            this.lblCollectFromTownCity.TabIndex = 51;
            this.lblCollectFromTownCity.Text = "Town/City:";
            // 
            // lblCollectFromCountyState
            // 
            this.lblCollectFromCountyState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectFromCountyState.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectFromCountyState.Location = new System.Drawing.Point(485, 494);
            this.lblCollectFromCountyState.Name = "lblCollectFromCountyState";
            this.lblCollectFromCountyState.Size = new System.Drawing.Size(69, 13);
            this.lblCollectFromCountyState.TabIndex = 52;
            this.lblCollectFromCountyState.Text = "County/State:";
            // 
            // txtCollectFromCountyState
            // 
            this.txtCollectFromCountyState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.txtCollectFromCountyState, 7);
            this.txtCollectFromCountyState.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromCountyState.Location = new System.Drawing.Point(560, 490);
            this.txtCollectFromCountyState.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromCountyState.Name = "txtCollectFromCountyState";
            this.txtCollectFromCountyState.Properties.Mask.EditMask = "[a-zA-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCollectFromCountyState.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromCountyState.Properties.Mask.ShowPlaceHolders = false;
            this.txtCollectFromCountyState.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCollectFromCountyState.SelectAllOnEnter = false;
            this.txtCollectFromCountyState.ShowPlaceHolders = false;
            this.txtCollectFromCountyState.Size = new System.Drawing.Size(390, 20);
            this.txtCollectFromCountyState.TabIndex = 53;
            this.txtCollectFromCountyState.TextBehavior.CueBannerText = null;
            this.txtCollectFromCountyState.UseMaskAsDisplayFormat = true;
            // 
            // lblCollectFromPostCode
            // 
            this.lblCollectFromPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectFromPostCode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectFromPostCode.Location = new System.Drawing.Point(501, 521);
            this.lblCollectFromPostCode.Name = "lblCollectFromPostCode";
            this.lblCollectFromPostCode.Size = new System.Drawing.Size(53, 13);
            this.lblCollectFromPostCode.TabIndex = 54;
            this.lblCollectFromPostCode.Text = "Post Code:";
            // 
            // txtCollectFromPostCode
            // 
            this.txtCollectFromPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCollectFromPostCode.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtCollectFromPostCode.Location = new System.Drawing.Point(560, 517);
            this.txtCollectFromPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromPostCode.Name = "txtCollectFromPostCode";
            this.txtCollectFromPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtCollectFromPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCollectFromPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtCollectFromPostCode, "AddressPostCode");
            this.txtCollectFromPostCode.SelectAllOnEnter = false;
            this.txtCollectFromPostCode.ShowPlaceHolders = false;
            this.txtCollectFromPostCode.Size = new System.Drawing.Size(84, 20);
            this.txtCollectFromPostCode.TabIndex = 55;
            this.txtCollectFromPostCode.TextBehavior.CueBannerText = null;
            this.txtCollectFromPostCode.UseMaskAsDisplayFormat = true;
            // 
            // lblCollectFromCountry
            // 
            this.lblCollectFromCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectFromCountry.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCollectFromCountry.Location = new System.Drawing.Point(658, 521);
            this.lblCollectFromCountry.Name = "lblCollectFromCountry";
            this.lblCollectFromCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCollectFromCountry.TabIndex = 56;
            this.lblCollectFromCountry.Text = "Country:";
            // 
            // txtCollectFromCountryCode
            // 
            this.txtCollectFromCountryCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCollectFromCountryCode.EditMask = "[a-zA-Z]{2}";
            this.txtCollectFromCountryCode.Location = new System.Drawing.Point(707, 517);
            this.txtCollectFromCountryCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromCountryCode.Name = "txtCollectFromCountryCode";
            this.txtCollectFromCountryCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCollectFromCountryCode.Properties.Mask.EditMask = "[a-zA-Z]{2}";
            this.txtCollectFromCountryCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCollectFromCountryCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCollectFromCountryCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtCollectFromCountryCode, "CountryCode");
            this.txtCollectFromCountryCode.SelectAllOnEnter = false;
            this.txtCollectFromCountryCode.ShowPlaceHolders = false;
            this.txtCollectFromCountryCode.Size = new System.Drawing.Size(36, 20);
            this.txtCollectFromCountryCode.TabIndex = 57;
            this.txtCollectFromCountryCode.TextBehavior.CueBannerText = null;
            this.txtCollectFromCountryCode.UseMaskAsDisplayFormat = true;
            // 
            // beCollectFromCountryName
            // 
            this.beCollectFromCountryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionDeliveryNoteRecord.SetColumnSpan(this.beCollectFromCountryName, 4);
            this.beCollectFromCountryName.Location = new System.Drawing.Point(749, 517);
            this.beCollectFromCountryName.Name = "beCollectFromCountryName";
            this.beCollectFromCountryName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCollectFromCountryName.Properties.ReadOnly = true;
            this.beCollectFromCountryName.Size = new System.Drawing.Size(201, 20);
            this.beCollectFromCountryName.TabIndex = 58;
            this.beCollectFromCountryName.TabStop = false;
            // 
            // cbmCollectionDeliveryNote
            // 
            this.cbmCollectionDeliveryNote.BoundType = typeof(ICollectionDeliveryNoteViewObject);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadWrite;
            numericConverter1.FormatString = "N3";
            textConverter1.MaxLength = 280;
            textConverter2.MaxLength = 500;
            textConverter3.MaxLength = 280;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadWrite;
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblHeaderBoundReference, typeof(ICollectionDeliveryNoteViewObject), "Reference", defaultConverter1));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblHeaderBoundMaster, typeof(ICollectionDeliveryNoteViewObject), "Master"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblHeaderBoundHouse, typeof(ICollectionDeliveryNoteViewObject), "House"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnSearch, typeof(ICollectionDeliveryNoteViewObject), "DeliverToName"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblHeaderBoundSplitReference, typeof(ICollectionDeliveryNoteViewObject), "Split"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(ICollectionDeliveryNoteViewObject), "DeliverToStreet1"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(ICollectionDeliveryNoteViewObject), "DeliverToStreet2"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet3, typeof(ICollectionDeliveryNoteViewObject), "DeliverToStreet3"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTownCity, typeof(ICollectionDeliveryNoteViewObject), "DeliverToCity"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCountyState, typeof(ICollectionDeliveryNoteViewObject), "DeliverToState"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(ICollectionDeliveryNoteViewObject), "DeliverToPostCode"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossWeight, typeof(ICollectionDeliveryNoteViewObject), "GrossWeight", numericConverter1));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGoodsDescription, typeof(ICollectionDeliveryNoteViewObject), "GoodsDescription", textConverter1));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOtherInfo, typeof(ICollectionDeliveryNoteViewObject), "OtherInformation", textConverter2));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackagesMarks, typeof(ICollectionDeliveryNoteViewObject), "PackagesAndMarks", textConverter3));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblHeaderBoundJobReference, typeof(ICollectionDeliveryNoteViewObject), "OurReference"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTransportCompany, typeof(ICollectionDeliveryNoteViewObject), "TransportCompany"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDriverId, typeof(ICollectionDeliveryNoteViewObject), "DriverIdentity"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtVehicleRegistration, typeof(ICollectionDeliveryNoteViewObject), "VehicleRegistration"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSuppressConsignee, typeof(ICollectionDeliveryNoteViewObject), "SuppressConsigneeDetails"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSuppressShipper, typeof(ICollectionDeliveryNoteViewObject), "SuppressShipperDetails"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkPrintPhotograph, typeof(ICollectionDeliveryNoteViewObject), "PrintDriverPhotograph"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCountryCode, typeof(ICollectionDeliveryNoteViewObject), "DeliverToCountryCode"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCountryName, typeof(ICollectionDeliveryNoteViewObject), "DeliverToCountryName", defaultConverter2));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteCollectionDate, typeof(ICollectionDeliveryNoteViewObject), "CollectionDeliveryDate", dateConverter1));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTime, typeof(ICollectionDeliveryNoteViewObject), "CollectionDeliveryTime"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPieces, typeof(ICollectionDeliveryNoteViewObject), "NumberOfPackages"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtYourReference, typeof(ICollectionDeliveryNoteViewObject), "CustomerReference"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnCollectFromSearch, typeof(ICollectionDeliveryNoteViewObject), "CollectFromName"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCollectFromStreet1, typeof(ICollectionDeliveryNoteViewObject), "CollectFromStreet1"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCollectFromStreet2, typeof(ICollectionDeliveryNoteViewObject), "CollectFromStreet2"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCollectFromStreet3, typeof(ICollectionDeliveryNoteViewObject), "CollectFromStreet3"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCollectFromTownCity, typeof(ICollectionDeliveryNoteViewObject), "CollectFromCity"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCollectFromCountyState, typeof(ICollectionDeliveryNoteViewObject), "CollectFromState"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCollectFromPostCode, typeof(ICollectionDeliveryNoteViewObject), "CollectFromPostCode"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCollectFromCountryCode, typeof(ICollectionDeliveryNoteViewObject), "CollectFromCountryCode"));
            this.cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCollectFromCountryName, typeof(ICollectionDeliveryNoteViewObject), "CollectFromCountryName", defaultConverter2));
            // 
            // DeliveryNoteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tlpCollectionDeliveryNoteRecord);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DeliveryNoteView";
            this.Size = new System.Drawing.Size(970, 656);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).EndInit();
            this.tlpHeaderPanel.ResumeLayout(false);
            this.tlpHeaderPanel.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.tlpCollectionDeliveryNoteRecord.ResumeLayout(false);
            this.tlpCollectionDeliveryNoteRecord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTownCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountyState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPieces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYourReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVehicleRegistration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackagesMarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuppressShipper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuppressConsignee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPhotograph.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCollectionDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCollectionDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPersonCollecting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCollectFromSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromStreet3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromTownCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromCountyState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectFromCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCollectFromCountryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCollectionDeliveryNote)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region IDeliveryNoteView Members

        /// <summary>
        /// An explicit interface implementation that exposes the base control validation through
        /// IDeliveryNoteView and returns its result unchanged.
        /// </summary>
        bool IDeliveryNoteView.Validate()
        {
            return base.Validate();
        }

        #endregion
    }
}
