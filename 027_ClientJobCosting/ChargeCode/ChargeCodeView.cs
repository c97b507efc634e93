/*
 * Provides the editing screen for one charge code, with text, date, check and lookup editors.
 * SetPresenter must run before SetBindingSource, because binding the New and Save toolbar buttons
 * reads the presenter's commands. SetBindingSource then binds every editor to the supplied view
 * object. SetEditMode locks the editors for any mode other than Edit. Host closing and closed
 * notifications are passed to the presenter when one is present.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;

using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

using DevExpress.XtraBars;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.ChargeCode
{
   public class ChargeCodeView
      : BaseAsynchronousDataView,
      IChargeCodeView
   {
      #region fields

      /// <summary>
      /// Set only by SetPresenter and also handed to the base class as BaseHostPresenter. Until
      /// then it is null, so the host callbacks below do nothing.
      /// </summary>
      private IChargeCodePresenter m_Presenter;

      /// <summary>
      /// Data source for every editor binding; SetBindingSource replaces it on each call.
      /// </summary>
      private ChargeCodeViewObject m_ViewObject;
   
      #region Windows Form Designer generated code

      private System.ComponentModel.IContainer components;
      private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar tbChargeCodes;
      private DevExpress.XtraBars.Bar barMainMenu;
      private DevExpress.XtraBars.BarManager barManager;
      private DevExpress.XtraBars.Bar bmBar;
      private DevExpress.XtraBars.BarButtonItem btnSave;
      private DevExpress.XtraBars.BarButtonItem btnPrintHouseBillOfLading;
      private DevExpress.XtraBars.BarButtonItem btnPrintBillOfLadingInstructions;
      private DevExpress.XtraBars.BarButtonItem btnPrintStandardShippingNote;
      private DevExpress.XtraBars.BarButtonItem btnGenerateHouseBillOfLadingPdf;
      private DevExpress.XtraBars.BarButtonItem btnGenerateBillOfLadingInstructionsPdf;
      private DevExpress.XtraBars.BarButtonItem btnGenerateStandardShippingNotePdf;
      private DevExpress.XtraBars.BarDockControl barDockControlTop;
      private DevExpress.XtraBars.BarDockControl barDockControlBottom;
      private DevExpress.XtraBars.BarDockControl barDockControlLeft;
      private DevExpress.XtraBars.BarDockControl barDockControlRight;
      private DevExpress.XtraBars.BarButtonItem btnNew;
      private DevExpress.XtraBars.StandaloneBarDockControl barDock;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private DevExpress.XtraEditors.LabelControl lblValidFrom;
      private DevExpress.XtraEditors.LabelControl lblDefaultSalesInvoiceDescription;
      private DevExpress.XtraEditors.LabelControl lblSaleNominalLedgerCode;
      private DevExpress.XtraEditors.LabelControl lblCostNominalLedgerCode;
      private DevExpress.XtraEditors.LabelControl lblDescription;
      private DevExpress.XtraEditors.LabelControl lblCode;
      private DevExpress.XtraEditors.TextEdit txtCode;
      private DevExpress.XtraEditors.TextEdit txtDescription;
      private DevExpress.XtraEditors.TextEdit txtDefaultSalesInvoiceDescription;
      private DevExpress.XtraEditors.LabelControl lblValidTo;
      private DevExpress.XtraEditors.TextEdit txtCostNominalLedgerCode;
      private DevExpress.XtraEditors.TextEdit txtSaleNominalLedgerCode;
      private DevExpress.XtraEditors.CheckEdit chkExcludeFromProfitLossCalculation;
      private DevExpress.XtraEditors.DateEdit dteValidFrom;
      private DevExpress.XtraEditors.DateEdit dteValidTo;
      private DevExpress.XtraEditors.LabelControl lblDefaultAccuralVatCode;
      private DevExpress.XtraEditors.LookUpEdit lueDefaultVatCode;
      private DevExpress.XtraEditors.CheckEdit chkExcludeFromConsolidatedInvoice;

      #endregion

      #endregion

      #region construction and finalisation

      public ChargeCodeView( IUnityContainer unityContainer )
         : base( unityContainer )
      {
         // Creates all controls. Every control field is null until this has run, so no binding can
         // happen earlier.
         InitializeComponent();
      }

      #endregion

      #region methods

      public void SetPresenter( IChargeCodePresenter presenter )
      {
         m_Presenter = presenter;
         BaseHostPresenter = m_Presenter;
      }

      /// <summary>
      /// Old command and data bindings are removed before new ones are added, so a second call
      /// moves the screen onto the new view object. WinForms rejects adding a second binding to a
      /// control property that is already bound.
      /// </summary>
      public void SetBindingSource( ChargeCodeViewObject viewObject )
      {
         m_ViewObject = viewObject;
         UnbindToolbarButtons();
         BindToolBarButtons();
         ClearDataBindings();
         BindControls();
      }

      /// <summary>
      /// Edit leaves the editors as they are. Any other mode sets ReadOnly on all ten editors; this
      /// method only ever sets it to true.
      /// </summary>
      public void SetEditMode( EditMode editMode )
      {
         if ( editMode == EditMode.Edit )
         {
            return;
         }

         txtCode.Properties.ReadOnly = true;
         txtDescription.Properties.ReadOnly = true;
         txtCostNominalLedgerCode.Properties.ReadOnly = true;
         txtDefaultSalesInvoiceDescription.Properties.ReadOnly = true;
         txtSaleNominalLedgerCode.Properties.ReadOnly = true;
         chkExcludeFromProfitLossCalculation.Properties.ReadOnly = true;
         dteValidFrom.Properties.ReadOnly = true;
         dteValidTo.Properties.ReadOnly = true;
         lueDefaultVatCode.Properties.ReadOnly = true;
         chkExcludeFromConsolidatedInvoice.Properties.ReadOnly = true;
      }

      private void UnbindToolbarButtons()
      {   
         BarItemClickedCommandBinder.Unbind( btnNew );
         BarItemClickedCommandBinder.Unbind( btnSave );
      }

      private void BindToolBarButtons()
      {   
          // Dereferences m_Presenter, so SetPresenter must have been called or this throws a
          // NullReferenceException.
          BarItemClickedCommandBinder.Bind( m_Presenter.NewCommand, btnNew );
          BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave );
      }

      public IViewInfo GetViewInfo()
      {
         IViewInfo viewInfo = new ViewInfo();

         viewInfo.Add( "info://caption", "Charge Code" );
         viewInfo.Add( "info://requestedSize", new Size( 556, 305 ) );
         viewInfo.Add( "info://viewTypeName", "ChargeCodes" );
         viewInfo.Add( "info://minimumSize", new Size( 556, 335 ) );
         viewInfo.Add( "info://showMinimiseBox", false );
         viewInfo.Add( "info://showMaximiseBox", false );
         return viewInfo;
      }

      /// <summary>
      /// cancel is passed by reference so the presenter can veto the close. Without a presenter it
      /// keeps the caller's value.
      /// </summary>
      public void HostClosing(ref bool cancel)
      {
         m_Presenter?.HostClosing( ref cancel );
      }

      public void HostClosed()
      {
         m_Presenter?.HostClosed();
      }

      private void ClearDataBindings()
      {
         txtCode.DataBindings.Clear();
         txtCostNominalLedgerCode.DataBindings.Clear();
         txtDefaultSalesInvoiceDescription.DataBindings.Clear();
         txtDescription.DataBindings.Clear();
         txtSaleNominalLedgerCode.DataBindings.Clear();
         chkExcludeFromProfitLossCalculation.DataBindings.Clear();
         chkExcludeFromConsolidatedInvoice.DataBindings.Clear();
         dteValidFrom.DataBindings.Clear();
         dteValidTo.DataBindings.Clear();
         lueDefaultVatCode.DataBindings.Clear();
      }

      private void BindControls()
      {
         // This binding source wraps the view object itself, not its VatCodes list. It serves only
         // the lookup's selected value, while the list of choices is set separately below.
         var vatCodesBindingSource = new BindingSource {DataSource = m_ViewObject};

         txtCode.Bind( m_ViewObject, m => m.Code );
         txtCostNominalLedgerCode.Bind(m_ViewObject, m => m.CostNominalCode );
         txtDefaultSalesInvoiceDescription.Bind(m_ViewObject, m => m.InvoiceDescription );
         txtDescription.Bind(m_ViewObject, m => m.Description );
         txtSaleNominalLedgerCode.Bind(m_ViewObject, m => m.SaleNominalCode );
         chkExcludeFromProfitLossCalculation.Bind(m_ViewObject, m => m.IsExcludedFromProfitLoss );
         chkExcludeFromConsolidatedInvoice.Bind(m_ViewObject, m => m.IsExcludedFromConsolidatedInvoice );
         // "d" is the .NET standard short date pattern, so only the date part is shown.
         dteValidFrom.Bind( m_ViewObject, m => m.ValidFrom, new UiBindingOptions {FormatString = "d"} );
         dteValidTo.Bind( m_ViewObject, m => m.ValidTo, new UiBindingOptions {FormatString = "d" } );

         // Binds EditValue to VatCode with formatting off and OnPropertyChanged, so a pick in the
         // dropdown reaches VatCode at once rather than on leaving the control. Member names come
         // from lambdas rather than string literals.
         lueDefaultVatCode.DataBindings.Add( Utilities.GetMemberName<LookUpEdit>( x => x.EditValue ),
                                             vatCodesBindingSource,
                                             Utilities.GetMemberName<ChargeCodeViewObject>( x => x.VatCode ),
                                             false,
                                             DataSourceUpdateMode.OnPropertyChanged );

         // Fills the dropdown from the view object's VatCodes and shows one column,
         // FormattedVatCode, under the given caption.
         SetupLookupEdit( lueDefaultVatCode,
                          m_ViewObject.VatCodes,
                          Utilities.GetMemberName<ChargeCodeVatCodeViewObject>( x => x.FormattedVatCode ),
                          "Vat Code and description" );
      }

      /// <summary>
      /// Sets the editor's data source and appends one display column with the given property name
      /// and caption.
      /// </summary>
      private void SetupLookupEdit( LookUpEdit lookUpEdit,
                                    object dataSource,
                                    string displayPropertyName, 
                                    string lookupColumnCaption )
      {
         lookUpEdit.Properties.DataSource = dataSource;
         var columnInfo = new LookUpColumnInfo( displayPropertyName, lookupColumnCaption );
         lookUpEdit.Properties.Columns.Add( columnInfo );
      }

      #region IDisposable Members

      /// <summary>
      /// components owns the bar manager created in InitializeComponent. It is disposed only on an
      /// explicit Dispose, not from a finaliser.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Each BeginInit and SuspendLayout here is matched by an EndInit or ResumeLayout at the end.
      /// The code and both nominal code fields accept only the regex [A-Z0-9]{1,10}, so "AB12"
      /// passes but "ab12" and 11 characters do not. Both description fields hold at most 50
      /// characters. Only New and Save are linked onto bmBar, which docks in the standalone barDock
      /// under the title bar. The layout grid has 8 rows of 27 pixels each.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.tbChargeCodes = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
         this.barMainMenu = new DevExpress.XtraBars.Bar();
         this.barManager = new DevExpress.XtraBars.BarManager(this.components);
         this.bmBar = new DevExpress.XtraBars.Bar();
         this.btnNew = new DevExpress.XtraBars.BarButtonItem();
         this.btnSave = new DevExpress.XtraBars.BarButtonItem();
         this.barDock = new DevExpress.XtraBars.StandaloneBarDockControl();
         this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
         this.btnPrintHouseBillOfLading = new DevExpress.XtraBars.BarButtonItem();
         this.btnPrintBillOfLadingInstructions = new DevExpress.XtraBars.BarButtonItem();
         this.btnPrintStandardShippingNote = new DevExpress.XtraBars.BarButtonItem();
         this.btnGenerateHouseBillOfLadingPdf = new DevExpress.XtraBars.BarButtonItem();
         this.btnGenerateBillOfLadingInstructionsPdf = new DevExpress.XtraBars.BarButtonItem();
         this.btnGenerateStandardShippingNotePdf = new DevExpress.XtraBars.BarButtonItem();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.lblDefaultSalesInvoiceDescription = new DevExpress.XtraEditors.LabelControl();
         this.lblSaleNominalLedgerCode = new DevExpress.XtraEditors.LabelControl();
         this.lblCostNominalLedgerCode = new DevExpress.XtraEditors.LabelControl();
         this.lblDescription = new DevExpress.XtraEditors.LabelControl();
         this.lblCode = new DevExpress.XtraEditors.LabelControl();
         this.txtCode = new DevExpress.XtraEditors.TextEdit();
         this.txtDescription = new DevExpress.XtraEditors.TextEdit();
         this.txtDefaultSalesInvoiceDescription = new DevExpress.XtraEditors.TextEdit();
         this.lblValidFrom = new DevExpress.XtraEditors.LabelControl();
         this.txtCostNominalLedgerCode = new DevExpress.XtraEditors.TextEdit();
         this.txtSaleNominalLedgerCode = new DevExpress.XtraEditors.TextEdit();
         this.chkExcludeFromProfitLossCalculation = new DevExpress.XtraEditors.CheckEdit();
         this.lblValidTo = new DevExpress.XtraEditors.LabelControl();
         this.dteValidFrom = new DevExpress.XtraEditors.DateEdit();
         this.dteValidTo = new DevExpress.XtraEditors.DateEdit();
         this.lueDefaultVatCode = new DevExpress.XtraEditors.LookUpEdit();
         this.lblDefaultAccuralVatCode = new DevExpress.XtraEditors.LabelControl();
         this.chkExcludeFromConsolidatedInvoice = new DevExpress.XtraEditors.CheckEdit();
         ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSalesInvoiceDescription.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtCostNominalLedgerCode.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtSaleNominalLedgerCode.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkExcludeFromProfitLossCalculation.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lueDefaultVatCode.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkExcludeFromConsolidatedInvoice.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // tbChargeCodes
         // 
         this.tbChargeCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbChargeCodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
         this.tbChargeCodes.Description = "Add or Edit Charge Code details";
         this.tbChargeCodes.Font = new System.Drawing.Font("Tahoma", 11.25F);
         this.tbChargeCodes.Location = new System.Drawing.Point(0, 0);
         this.tbChargeCodes.Margin = new System.Windows.Forms.Padding(4);
         this.tbChargeCodes.Name = "tbChargeCodes";
         this.tbChargeCodes.Size = new System.Drawing.Size(549, 50);
         this.tbChargeCodes.TabIndex = 0;
         this.tbChargeCodes.Title = "Charge Code";
         // 
         // barMainMenu
         // 
         this.barMainMenu.BarName = "Main menu";
         this.barMainMenu.DockCol = 0;
         this.barMainMenu.DockRow = 0;
         this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
         this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
         this.barMainMenu.OptionsBar.DisableClose = true;
         this.barMainMenu.OptionsBar.DisableCustomization = true;
         this.barMainMenu.OptionsBar.DrawDragBorder = false;
         this.barMainMenu.OptionsBar.RotateWhenVertical = false;
         this.barMainMenu.OptionsBar.UseWholeRow = true;
         this.barMainMenu.Text = "Main menu";
         // 
         // barManager
         // 
         this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bmBar});
         this.barManager.DockControls.Add(this.barDockControlTop);
         this.barManager.DockControls.Add(this.barDockControlBottom);
         this.barManager.DockControls.Add(this.barDockControlLeft);
         this.barManager.DockControls.Add(this.barDockControlRight);
         this.barManager.DockControls.Add(this.barDock);
         this.barManager.Form = this;
         this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnPrintHouseBillOfLading,
            this.btnPrintBillOfLadingInstructions,
            this.btnPrintStandardShippingNote,
            this.btnGenerateHouseBillOfLadingPdf,
            this.btnGenerateBillOfLadingInstructionsPdf,
            this.btnGenerateStandardShippingNotePdf,
            this.btnNew});
         this.barManager.MaxItemId = 14;
         // 
         // bmBar
         // 
         this.bmBar.BarName = "Main menu";
         this.bmBar.DockCol = 0;
         this.bmBar.DockRow = 0;
         this.bmBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
         this.bmBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave)});
         this.bmBar.OptionsBar.AllowQuickCustomization = false;
         this.bmBar.OptionsBar.DisableClose = true;
         this.bmBar.OptionsBar.DisableCustomization = true;
         this.bmBar.OptionsBar.DrawDragBorder = false;
         this.bmBar.OptionsBar.RotateWhenVertical = false;
         this.bmBar.OptionsBar.UseWholeRow = true;
         this.bmBar.StandaloneBarDockControl = this.barDock;
         this.bmBar.Text = "Main menu";
         // 
         // btnNew
         // 
         this.btnNew.Caption = "New";
         this.btnNew.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.add;
         this.btnNew.Id = 13;
         this.btnNew.Name = "btnNew";
         this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // btnSave
         // 
         this.btnSave.Caption = "&Save";
         this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.disk;
         this.btnSave.Id = 0;
         this.btnSave.Name = "btnSave";
         this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // barDock
         // 
         this.barDock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.barDock.CausesValidation = false;
         this.barDock.Location = new System.Drawing.Point(0, 50);
         this.barDock.Name = "barDock";
         this.barDock.Size = new System.Drawing.Size(549, 23);
         this.barDock.Text = "standaloneBarDockControl1";
         // 
         // barDockControlTop
         // 
         this.barDockControlTop.CausesValidation = false;
         this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
         this.barDockControlTop.Size = new System.Drawing.Size(549, 0);
         // 
         // barDockControlBottom
         // 
         this.barDockControlBottom.CausesValidation = false;
         this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.barDockControlBottom.Location = new System.Drawing.Point(0, 301);
         this.barDockControlBottom.Size = new System.Drawing.Size(549, 0);
         // 
         // barDockControlLeft
         // 
         this.barDockControlLeft.CausesValidation = false;
         this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
         this.barDockControlLeft.Size = new System.Drawing.Size(0, 301);
         // 
         // barDockControlRight
         // 
         this.barDockControlRight.CausesValidation = false;
         this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
         this.barDockControlRight.Location = new System.Drawing.Point(549, 0);
         this.barDockControlRight.Size = new System.Drawing.Size(0, 301);
         // 
         // btnPrintHouseBillOfLading
         // 
         this.btnPrintHouseBillOfLading.Caption = "&House Bill of Lading";
         this.btnPrintHouseBillOfLading.Id = 5;
         this.btnPrintHouseBillOfLading.Name = "btnPrintHouseBillOfLading";
         this.btnPrintHouseBillOfLading.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // btnPrintBillOfLadingInstructions
         // 
         this.btnPrintBillOfLadingInstructions.Caption = "&Bill of Lading Instructions";
         this.btnPrintBillOfLadingInstructions.Id = 6;
         this.btnPrintBillOfLadingInstructions.Name = "btnPrintBillOfLadingInstructions";
         this.btnPrintBillOfLadingInstructions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // btnPrintStandardShippingNote
         // 
         this.btnPrintStandardShippingNote.Caption = "Standard Shipping &Note";
         this.btnPrintStandardShippingNote.Id = 7;
         this.btnPrintStandardShippingNote.Name = "btnPrintStandardShippingNote";
         this.btnPrintStandardShippingNote.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // btnGenerateHouseBillOfLadingPdf
         // 
         this.btnGenerateHouseBillOfLadingPdf.Caption = "House Bill of Lading";
         this.btnGenerateHouseBillOfLadingPdf.Id = 10;
         this.btnGenerateHouseBillOfLadingPdf.Name = "btnGenerateHouseBillOfLadingPdf";
         this.btnGenerateHouseBillOfLadingPdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // btnGenerateBillOfLadingInstructionsPdf
         // 
         this.btnGenerateBillOfLadingInstructionsPdf.Caption = "Bill of Lading Instructions";
         this.btnGenerateBillOfLadingInstructionsPdf.Id = 11;
         this.btnGenerateBillOfLadingInstructionsPdf.Name = "btnGenerateBillOfLadingInstructionsPdf";
         this.btnGenerateBillOfLadingInstructionsPdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // btnGenerateStandardShippingNotePdf
         // 
         this.btnGenerateStandardShippingNotePdf.Caption = "Standard Shipping Note";
         this.btnGenerateStandardShippingNotePdf.Id = 12;
         this.btnGenerateStandardShippingNotePdf.Name = "btnGenerateStandardShippingNotePdf";
         this.btnGenerateStandardShippingNotePdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tableLayoutPanel1.ColumnCount = 5;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
         this.tableLayoutPanel1.Controls.Add(this.chkExcludeFromConsolidatedInvoice, 2, 7);
         this.tableLayoutPanel1.Controls.Add(this.lblDefaultSalesInvoiceDescription, 0, 4);
         this.tableLayoutPanel1.Controls.Add(this.lblSaleNominalLedgerCode, 0, 3);
         this.tableLayoutPanel1.Controls.Add(this.lblCostNominalLedgerCode, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this.lblCode, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.txtCode, 1, 0);
         this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
         this.tableLayoutPanel1.Controls.Add(this.txtDefaultSalesInvoiceDescription, 1, 4);
         this.tableLayoutPanel1.Controls.Add(this.lblValidFrom, 0, 5);
         this.tableLayoutPanel1.Controls.Add(this.txtCostNominalLedgerCode, 1, 2);
         this.tableLayoutPanel1.Controls.Add(this.txtSaleNominalLedgerCode, 1, 3);
         this.tableLayoutPanel1.Controls.Add(this.chkExcludeFromProfitLossCalculation, 2, 6);
         this.tableLayoutPanel1.Controls.Add(this.lblValidTo, 3, 5);
         this.tableLayoutPanel1.Controls.Add(this.dteValidFrom, 1, 5);
         this.tableLayoutPanel1.Controls.Add(this.dteValidTo, 4, 5);
         this.tableLayoutPanel1.Controls.Add(this.lueDefaultVatCode, 1, 6);
         this.tableLayoutPanel1.Controls.Add(this.lblDefaultAccuralVatCode, 0, 6);
         this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 81);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 8;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(533, 215);
         this.tableLayoutPanel1.TabIndex = 1;
         this.tableLayoutPanel1.TabStop = true;
         // 
         // lblDefaultSalesInvoiceDescription
         // 
         this.lblDefaultSalesInvoiceDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDefaultSalesInvoiceDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblDefaultSalesInvoiceDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblDefaultSalesInvoiceDescription.Location = new System.Drawing.Point(3, 115);
         this.lblDefaultSalesInvoiceDescription.Name = "lblDefaultSalesInvoiceDescription";
         this.lblDefaultSalesInvoiceDescription.Size = new System.Drawing.Size(164, 13);
         this.lblDefaultSalesInvoiceDescription.TabIndex = 8;
         this.lblDefaultSalesInvoiceDescription.Text = "Default sales Invoice Description:";
         // 
         // lblSaleNominalLedgerCode
         // 
         this.lblSaleNominalLedgerCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblSaleNominalLedgerCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblSaleNominalLedgerCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblSaleNominalLedgerCode.Location = new System.Drawing.Point(3, 88);
         this.lblSaleNominalLedgerCode.Name = "lblSaleNominalLedgerCode";
         this.lblSaleNominalLedgerCode.Size = new System.Drawing.Size(164, 13);
         this.lblSaleNominalLedgerCode.TabIndex = 6;
         this.lblSaleNominalLedgerCode.Text = "Sale Nominal Ledger Code:";
         // 
         // lblCostNominalLedgerCode
         // 
         this.lblCostNominalLedgerCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblCostNominalLedgerCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblCostNominalLedgerCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblCostNominalLedgerCode.Location = new System.Drawing.Point(3, 61);
         this.lblCostNominalLedgerCode.Name = "lblCostNominalLedgerCode";
         this.lblCostNominalLedgerCode.Size = new System.Drawing.Size(164, 13);
         this.lblCostNominalLedgerCode.TabIndex = 4;
         this.lblCostNominalLedgerCode.Text = "Cost Nominal Ledger Code:";
         // 
         // lblDescription
         // 
         this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblDescription.Location = new System.Drawing.Point(3, 34);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(164, 13);
         this.lblDescription.TabIndex = 2;
         this.lblDescription.Text = "Description:";
         // 
         // lblCode
         // 
         this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblCode.Location = new System.Drawing.Point(3, 7);
         this.lblCode.Name = "lblCode";
         this.lblCode.Size = new System.Drawing.Size(164, 13);
         this.lblCode.TabIndex = 0;
         this.lblCode.Text = "Code:";
         // 
         // txtCode
         // 
         this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.tableLayoutPanel1.SetColumnSpan(this.txtCode, 2);
         this.txtCode.Location = new System.Drawing.Point(173, 3);
         this.txtCode.MenuManager = this.barManager;
         this.txtCode.Name = "txtCode";
         this.txtCode.Properties.Mask.EditMask = "[A-Z0-9]{1,10}";
         this.txtCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
         this.txtCode.Properties.Mask.ShowPlaceHolders = false;
         this.txtCode.Size = new System.Drawing.Size(194, 20);
         this.txtCode.TabIndex = 1;
         // 
         // txtDescription
         // 
         this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.tableLayoutPanel1.SetColumnSpan(this.txtDescription, 4);
         this.txtDescription.Location = new System.Drawing.Point(173, 30);
         this.txtDescription.MenuManager = this.barManager;
         this.txtDescription.Name = "txtDescription";
         this.txtDescription.Properties.MaxLength = 50;
         this.txtDescription.Size = new System.Drawing.Size(357, 20);
         this.txtDescription.TabIndex = 3;
         // 
         // txtDefaultSalesInvoiceDescription
         // 
         this.txtDefaultSalesInvoiceDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.tableLayoutPanel1.SetColumnSpan(this.txtDefaultSalesInvoiceDescription, 4);
         this.txtDefaultSalesInvoiceDescription.Location = new System.Drawing.Point(173, 111);
         this.txtDefaultSalesInvoiceDescription.MenuManager = this.barManager;
         this.txtDefaultSalesInvoiceDescription.Name = "txtDefaultSalesInvoiceDescription";
         this.txtDefaultSalesInvoiceDescription.Properties.MaxLength = 50;
         this.txtDefaultSalesInvoiceDescription.Size = new System.Drawing.Size(357, 20);
         this.txtDefaultSalesInvoiceDescription.TabIndex = 9;
         // 
         // lblValidFrom
         // 
         this.lblValidFrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblValidFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblValidFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblValidFrom.Cursor = System.Windows.Forms.Cursors.Default;
         this.lblValidFrom.Location = new System.Drawing.Point(3, 142);
         this.lblValidFrom.Name = "lblValidFrom";
         this.lblValidFrom.Size = new System.Drawing.Size(164, 13);
         this.lblValidFrom.TabIndex = 10;
         this.lblValidFrom.Text = "Valid From:";
         // 
         // txtCostNominalLedgerCode
         // 
         this.txtCostNominalLedgerCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.txtCostNominalLedgerCode.Location = new System.Drawing.Point(173, 57);
         this.txtCostNominalLedgerCode.MenuManager = this.barManager;
         this.txtCostNominalLedgerCode.Name = "txtCostNominalLedgerCode";
         this.txtCostNominalLedgerCode.Properties.Mask.EditMask = "[A-Z0-9]{1,10}";
         this.txtCostNominalLedgerCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
         this.txtCostNominalLedgerCode.Properties.Mask.ShowPlaceHolders = false;
         this.txtCostNominalLedgerCode.Size = new System.Drawing.Size(94, 20);
         this.txtCostNominalLedgerCode.TabIndex = 5;
         // 
         // txtSaleNominalLedgerCode
         // 
         this.txtSaleNominalLedgerCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.txtSaleNominalLedgerCode.Location = new System.Drawing.Point(173, 84);
         this.txtSaleNominalLedgerCode.MenuManager = this.barManager;
         this.txtSaleNominalLedgerCode.Name = "txtSaleNominalLedgerCode";
         this.txtSaleNominalLedgerCode.Properties.Mask.EditMask = "[A-Z0-9]{1,10}";
         this.txtSaleNominalLedgerCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
         this.txtSaleNominalLedgerCode.Properties.Mask.ShowPlaceHolders = false;
         this.txtSaleNominalLedgerCode.Size = new System.Drawing.Size(94, 20);
         this.txtSaleNominalLedgerCode.TabIndex = 7;
         // 
         // chkExcludeFromProfitLossCalculation
         // 
         this.chkExcludeFromProfitLossCalculation.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.chkExcludeFromProfitLossCalculation.AutoSizeInLayoutControl = true;
         this.tableLayoutPanel1.SetColumnSpan(this.chkExcludeFromProfitLossCalculation, 3);
         this.chkExcludeFromProfitLossCalculation.Location = new System.Drawing.Point(329, 166);
         this.chkExcludeFromProfitLossCalculation.MenuManager = this.barManager;
         this.chkExcludeFromProfitLossCalculation.Name = "chkExcludeFromProfitLossCalculation";
         this.chkExcludeFromProfitLossCalculation.Properties.Caption = "Exclude from Profit/Loss Calculation:";
         this.chkExcludeFromProfitLossCalculation.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.chkExcludeFromProfitLossCalculation.Size = new System.Drawing.Size(201, 19);
         this.chkExcludeFromProfitLossCalculation.TabIndex = 16;
         // 
         // lblValidTo
         // 
         this.lblValidTo.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblValidTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblValidTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblValidTo.Cursor = System.Windows.Forms.Cursors.Default;
         this.lblValidTo.Location = new System.Drawing.Point(373, 142);
         this.lblValidTo.Name = "lblValidTo";
         this.lblValidTo.Size = new System.Drawing.Size(57, 13);
         this.lblValidTo.TabIndex = 12;
         this.lblValidTo.Text = "Valid To:";
         // 
         // dteValidFrom
         // 
         this.dteValidFrom.EditValue = null;
         this.dteValidFrom.Location = new System.Drawing.Point(173, 138);
         this.dteValidFrom.MenuManager = this.barManager;
         this.dteValidFrom.Name = "dteValidFrom";
         this.dteValidFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteValidFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteValidFrom.Size = new System.Drawing.Size(94, 20);
         this.dteValidFrom.TabIndex = 11;
         // 
         // dteValidTo
         // 
         this.dteValidTo.EditValue = null;
         this.dteValidTo.Location = new System.Drawing.Point(436, 138);
         this.dteValidTo.MenuManager = this.barManager;
         this.dteValidTo.Name = "dteValidTo";
         this.dteValidTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteValidTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteValidTo.Size = new System.Drawing.Size(94, 20);
         this.dteValidTo.TabIndex = 13;
         // 
         // lueDefaultVatCode
         // 
         this.lueDefaultVatCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.lueDefaultVatCode.Location = new System.Drawing.Point(173, 165);
         this.lueDefaultVatCode.Name = "lueDefaultVatCode";
         this.lueDefaultVatCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lueDefaultVatCode.Properties.NullText = "";
         this.lueDefaultVatCode.Size = new System.Drawing.Size(94, 20);
         this.lueDefaultVatCode.TabIndex = 15;
         // 
         // lblDefaultAccuralVatCode
         // 
         this.lblDefaultAccuralVatCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDefaultAccuralVatCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lblDefaultAccuralVatCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.lblDefaultAccuralVatCode.Location = new System.Drawing.Point(3, 169);
         this.lblDefaultAccuralVatCode.Name = "lblDefaultAccuralVatCode";
         this.lblDefaultAccuralVatCode.Size = new System.Drawing.Size(164, 13);
         this.lblDefaultAccuralVatCode.TabIndex = 14;
         this.lblDefaultAccuralVatCode.Text = "Default accrual VAT Code:";
         // 
         // chkExcludeFromConsolidatedInvoice
         // 
         this.chkExcludeFromConsolidatedInvoice.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.chkExcludeFromConsolidatedInvoice.AutoSizeInLayoutControl = true;
         this.tableLayoutPanel1.SetColumnSpan(this.chkExcludeFromConsolidatedInvoice, 3);
         this.chkExcludeFromConsolidatedInvoice.Location = new System.Drawing.Point(329, 193);
         this.chkExcludeFromConsolidatedInvoice.MenuManager = this.barManager;
         this.chkExcludeFromConsolidatedInvoice.Name = "chkExcludeFromConsolidatedInvoice";
         this.chkExcludeFromConsolidatedInvoice.Properties.Caption = "Exclude from Consolidated Invoice:";
         this.chkExcludeFromConsolidatedInvoice.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.chkExcludeFromConsolidatedInvoice.Size = new System.Drawing.Size(201, 19);
         this.chkExcludeFromConsolidatedInvoice.TabIndex = 17;
         // 
         // ChargeCodeView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         this.Controls.Add(this.barDock);
         this.Controls.Add(this.tbChargeCodes);
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.DoubleBuffered = true;
         this.Name = "ChargeCodeView";
         this.Size = new System.Drawing.Size(549, 301);
         ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSalesInvoiceDescription.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtCostNominalLedgerCode.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtSaleNominalLedgerCode.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkExcludeFromProfitLossCalculation.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lueDefaultVatCode.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkExcludeFromConsolidatedInvoice.Properties)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      #endregion

      #region IChargeCodeView Members

      /// <summary>
      /// Explicit implementation, so callers holding IChargeCodeView reach the inherited Validate
      /// without a second public Validate on the class.
      /// </summary>
      bool IChargeCodeView.Validate()
      {
         return base.Validate();
      }

      #endregion
   }
}
