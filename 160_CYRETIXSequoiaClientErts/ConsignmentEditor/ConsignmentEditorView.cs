/*
 * Shows one ErtsInventory record in a WinForms editor and passes its toolbar and lookup actions to
 * a presenter. InitializeComponent builds the controls and registers most field bindings as
 * descriptors on cbmEditorView. The expected order is: construct the view, set Presenter, call
 * OnPresenterReady, then call SetBindingSource. SetBindingSource keeps the current entity in
 * m_DataSource, binds gross weight through the view's own MyDecimal property and adds the
 * descriptors that need runtime data. SetViewMode then decides which fields are editable, hidden
 * or locked. A locked view keeps each descriptor's original editability in m_LockedDescriptors so
 * that it can be restored when the view is unlocked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    /// <summary>
    /// Implements INotifyPropertyChanged because txtGrossWeight is data-bound to this view's
    /// MyDecimal property, and the binding only refreshes when PropertyChanged is raised for it.
    /// </summary>
    public class ConsignmentEditorView : UserControl, IConsignmentEditorView, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Holds each binding descriptor's converter Editability from just before LockView(true)
        /// set it to Disabled. The field is null whenever the view is not locked, and
        /// LockView(false) restores the saved values and then sets it back to null.
        /// </summary>
        private Dictionary<ControlBindingDescriptor, Editability> m_LockedDescriptors;
        #endregion

        // Pulled in by WF designer
        #region "Windows Form Designer generated code" 

        //UserControl overrides dispose to clean up the component list
        protected override void Dispose(bool disposing)
        {
            // cbmEditorView and barManager were created with this container, so disposing the
            // container disposes them as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblOrigin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblFlightNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblCarrier = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblDestination = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblNominatedAgent = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblTransportMode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblSdc = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblNpx = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblNpr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblNpd = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblGoodsDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblStatus2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblStatus1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtNpx = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtNpr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtNpd = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGoodsDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStatus1Date = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFlightNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lueTransportMode = new DevExpress.XtraEditors.LookUpEdit();
            this.ynnStatus2 = new CYRETIX.Sequoia.Controls.WinForms.YesNoNullDropDownBox();
            this.elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcCarrier = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcNominatedAgent = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.dteFlightDate = new DevExpress.XtraEditors.DateEdit();
            this.txtConsolReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblAgentReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtAgentReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlSubordinateRecords = new System.Windows.Forms.Panel();
            this.cbmEditorView = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.lblInventoryStatus = new System.Windows.Forms.Label();
            this.txtMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblLocalCreationTime = new System.Windows.Forms.Label();
            this.lblCustomsStatusTime = new System.Windows.Forms.Label();
            this.memReleaseNoteComments = new DevExpress.XtraEditors.MemoEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnNewHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewSplit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteSplit = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenSubordinate = new DevExpress.XtraBars.BarButtonItem();
            this.bdcSubordinateToolbar = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.memFinalisationComments = new DevExpress.XtraEditors.MemoEdit();
            this.txtTempStorageDate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtExternalReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCustomsStatus = new System.Windows.Forms.Label();
            this.tlpStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocalCreation = new System.Windows.Forms.Label();
            this.regexProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.lblStorageDate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblKg = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblConsolReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblFlightDate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.bteSdc = new DevExpress.XtraEditors.ButtonEdit();
            this.lblReleaseNoteComments = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblFinalisationNotes = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.pnlCommunityHandlingCodes = new System.Windows.Forms.Panel();
            this.labelCore1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblExternalReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus1Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnStatus2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmEditorView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memReleaseNoteComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memFinalisationComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTempStorageDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExternalReference.Properties)).BeginInit();
            this.tlpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteSdc.Properties)).BeginInit();
            this.pnlCommunityHandlingCodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConsolReference
            // 
            this.lblConsolReference.AutoSize = true;
            this.lblConsolReference.Location = new System.Drawing.Point(493, 246);
            this.lblConsolReference.Name = "lblConsolReference";
            this.lblConsolReference.Size = new System.Drawing.Size(95, 13);
            this.lblConsolReference.TabIndex = 36;
            this.lblConsolReference.Text = "Consol Reference:";
            this.lblConsolReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlightDate
            // 
            this.lblFlightDate.AutoSize = true;
            this.lblFlightDate.Location = new System.Drawing.Point(271, 194);
            this.lblFlightDate.Name = "lblFlightDate";
            this.lblFlightDate.Size = new System.Drawing.Size(61, 13);
            this.lblFlightDate.TabIndex = 20;
            this.lblFlightDate.Text = "Flight Date:";
            this.lblFlightDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrigin
            // 
            this.lblOrigin.AutoSize = true;
            this.lblOrigin.Location = new System.Drawing.Point(60, 64);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(69, 13);
            this.lblOrigin.TabIndex = 1;
            this.lblOrigin.Text = "Origin (AOO):";
            this.lblOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTransportMode
            // 
            this.lblTransportMode.AutoSize = true;
            this.lblTransportMode.Location = new System.Drawing.Point(216, 272);
            this.lblTransportMode.Name = "lblTransportMode";
            this.lblTransportMode.Size = new System.Drawing.Size(85, 13);
            this.lblTransportMode.TabIndex = 34;
            this.lblTransportMode.Text = "Transport Mode:";
            this.lblTransportMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNominatedAgent
            // 
            this.lblNominatedAgent.AutoSize = true;
            this.lblNominatedAgent.Location = new System.Drawing.Point(37, 246);
            this.lblNominatedAgent.Name = "lblNominatedAgent";
            this.lblNominatedAgent.Size = new System.Drawing.Size(92, 13);
            this.lblNominatedAgent.TabIndex = 28;
            this.lblNominatedAgent.Text = "Nominated Agent:";
            this.lblNominatedAgent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(34, 90);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(95, 13);
            this.lblDestination.TabIndex = 3;
            this.lblDestination.Text = "Destination (AOD):";
            this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.AutoSize = true;
            this.lblGrossWeight.Location = new System.Drawing.Point(223, 117);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(109, 13);
            this.lblGrossWeight.TabIndex = 7;
            this.lblGrossWeight.Text = "Gross Weight (GWT):";
            this.lblGrossWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(89, 168);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(40, 13);
            this.lblCarrier.TabIndex = 16;
            this.lblCarrier.Text = "Carrier:";
            this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlightNumber
            // 
            this.lblFlightNumber.AutoSize = true;
            this.lblFlightNumber.Location = new System.Drawing.Point(54, 194);
            this.lblFlightNumber.Name = "lblFlightNumber";
            this.lblFlightNumber.Size = new System.Drawing.Size(75, 13);
            this.lblFlightNumber.TabIndex = 18;
            this.lblFlightNumber.Text = "Flight Number:";
            this.lblFlightNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.EditMask = "[0-9]{1,5}\\.[0-9]{1}|[0-9]{1,7}";
            this.txtGrossWeight.Location = new System.Drawing.Point(338, 113);
            this.txtGrossWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Properties.Mask.EditMask = "[0-9]{1,5}\\.[0-9]{1}|[0-9]{1,7}";
            this.txtGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Properties.Mask.ShowPlaceHolders = false;
            this.regexProvider.SetRegExMask(this.txtGrossWeight, "Decimal7Or5Point1");
            this.txtGrossWeight.SelectAllOnEnter = true;
            this.txtGrossWeight.ShowPlaceHolders = false;
            this.txtGrossWeight.Size = new System.Drawing.Size(78, 20);
            this.txtGrossWeight.TabIndex = 4;
            this.txtGrossWeight.TextBehavior.CueBannerText = null;
            this.txtGrossWeight.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossWeight.UseMaskAsDisplayFormat = false;
            // 
            // lblSdc
            // 
            this.lblSdc.AutoSize = true;
            this.lblSdc.Location = new System.Drawing.Point(97, 142);
            this.lblSdc.Name = "lblSdc";
            this.lblSdc.Size = new System.Drawing.Size(32, 13);
            this.lblSdc.TabIndex = 12;
            this.lblSdc.Text = "SDC:";
            // 
            // lblNpx
            // 
            this.lblNpx.AutoSize = true;
            this.lblNpx.Location = new System.Drawing.Point(8, 116);
            this.lblNpx.Name = "lblNpx";
            this.lblNpx.Size = new System.Drawing.Size(121, 13);
            this.lblNpx.TabIndex = 5;
            this.lblNpx.Text = "Pieces Expected (NPX):";
            this.lblNpx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNpr
            // 
            this.lblNpr.AutoSize = true;
            this.lblNpr.Location = new System.Drawing.Point(469, 117);
            this.lblNpr.Name = "lblNpr";
            this.lblNpr.Size = new System.Drawing.Size(123, 13);
            this.lblNpr.TabIndex = 10;
            this.lblNpr.Text = "Pieces Received (NPR):";
            this.lblNpr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNpd
            // 
            this.lblNpd.AutoSize = true;
            this.lblNpd.Location = new System.Drawing.Point(469, 142);
            this.lblNpd.Name = "lblNpd";
            this.lblNpd.Size = new System.Drawing.Size(122, 13);
            this.lblNpd.TabIndex = 14;
            this.lblNpd.Text = "Pieces Delivered (NPD):";
            this.lblNpd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.AutoSize = true;
            this.lblGoodsDescription.Location = new System.Drawing.Point(32, 220);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(97, 13);
            this.lblGoodsDescription.TabIndex = 24;
            this.lblGoodsDescription.Text = "Goods Description:";
            this.lblGoodsDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus2
            // 
            this.lblStatus2.AutoSize = true;
            this.lblStatus2.Location = new System.Drawing.Point(80, 272);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(49, 13);
            this.lblStatus2.TabIndex = 32;
            this.lblStatus2.Text = "Status 2:";
            this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus1
            // 
            this.lblStatus1.AutoSize = true;
            this.lblStatus1.Location = new System.Drawing.Point(539, 168);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(49, 13);
            this.lblStatus1.TabIndex = 22;
            this.lblStatus1.Text = "Status 1:";
            this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNpx
            // 
            this.txtNpx.EditMask = "[0-9]{1,4}";
            this.txtNpx.Location = new System.Drawing.Point(135, 112);
            this.txtNpx.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNpx.Name = "txtNpx";
            this.txtNpx.Properties.Mask.EditMask = "[0-9]{1,4}";
            this.txtNpx.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNpx.Properties.Mask.ShowPlaceHolders = false;
            this.txtNpx.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtNpx, "PiecesExpected");
            this.txtNpx.SelectAllOnEnter = true;
            this.txtNpx.ShowPlaceHolders = false;
            this.txtNpx.Size = new System.Drawing.Size(74, 20);
            this.txtNpx.TabIndex = 3;
            this.txtNpx.TextBehavior.CueBannerText = null;
            this.txtNpx.TextBehavior.SelectAllOnEnter = true;
            this.txtNpx.UseMaskAsDisplayFormat = true;
            this.txtNpx.Validating += OnTxtNpxValidating;
            this.txtNpx.Validated += OnTxtNpxValidated;
            // 
            // txtNpr
            // 
            this.txtNpr.EditMask = "";
            this.txtNpr.Location = new System.Drawing.Point(596, 113);
            this.txtNpr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNpr.Name = "txtNpr";
            this.txtNpr.SelectAllOnEnter = true;
            this.txtNpr.ShowPlaceHolders = true;
            this.txtNpr.Size = new System.Drawing.Size(58, 20);
            this.txtNpr.TabIndex = 13;
            this.txtNpr.TabStop = false;
            this.txtNpr.TextBehavior.CueBannerText = null;
            this.txtNpr.TextBehavior.SelectAllOnEnter = true;
            this.txtNpr.UseMaskAsDisplayFormat = false;
            // 
            // txtNpd
            // 
            this.txtNpd.EditMask = "";
            this.txtNpd.Location = new System.Drawing.Point(596, 138);
            this.txtNpd.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNpd.Name = "txtNpd";
            this.txtNpd.SelectAllOnEnter = true;
            this.txtNpd.ShowPlaceHolders = true;
            this.txtNpd.Size = new System.Drawing.Size(58, 20);
            this.txtNpd.TabIndex = 14;
            this.txtNpd.TabStop = false;
            this.txtNpd.TextBehavior.CueBannerText = null;
            this.txtNpd.TextBehavior.SelectAllOnEnter = true;
            this.txtNpd.UseMaskAsDisplayFormat = false;
            // 
            // txtGoodsDescription
            // 
            this.txtGoodsDescription.EditMask = "[A-Z0-9 ]{0,15}";
            this.txtGoodsDescription.Location = new System.Drawing.Point(135, 216);
            this.txtGoodsDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGoodsDescription.Name = "txtGoodsDescription";
            this.txtGoodsDescription.Properties.Mask.EditMask = "[A-Z0-9 ]{0,15}";
            this.txtGoodsDescription.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGoodsDescription.Properties.Mask.ShowPlaceHolders = false;
            this.txtGoodsDescription.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtGoodsDescription, "GoodsDescription");
            this.txtGoodsDescription.SelectAllOnEnter = true;
            this.txtGoodsDescription.ShowPlaceHolders = false;
            this.txtGoodsDescription.Size = new System.Drawing.Size(281, 20);
            this.txtGoodsDescription.TabIndex = 9;
            this.txtGoodsDescription.TextBehavior.CueBannerText = null;
            this.txtGoodsDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtGoodsDescription.UseMaskAsDisplayFormat = true;
            // 
            // txtStatus1Date
            // 
            this.txtStatus1Date.EditMask = "";
            this.txtStatus1Date.Location = new System.Drawing.Point(596, 164);
            this.txtStatus1Date.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStatus1Date.Name = "txtStatus1Date";
            this.txtStatus1Date.SelectAllOnEnter = true;
            this.txtStatus1Date.ShowPlaceHolders = true;
            this.txtStatus1Date.Size = new System.Drawing.Size(100, 20);
            this.txtStatus1Date.TabIndex = 15;
            this.txtStatus1Date.TabStop = false;
            this.txtStatus1Date.TextBehavior.CueBannerText = null;
            this.txtStatus1Date.TextBehavior.SelectAllOnEnter = true;
            this.txtStatus1Date.UseMaskAsDisplayFormat = false;
            // 
            // txtFlightNumber
            // 
            this.txtFlightNumber.EditMask = "([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])";
            this.txtFlightNumber.Location = new System.Drawing.Point(135, 190);
            this.txtFlightNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFlightNumber.Name = "txtFlightNumber";
            this.txtFlightNumber.Properties.Mask.EditMask = "([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])";
            this.txtFlightNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFlightNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtFlightNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtFlightNumber, "FlightNumber");
            this.txtFlightNumber.SelectAllOnEnter = true;
            this.txtFlightNumber.ShowPlaceHolders = false;
            this.txtFlightNumber.Size = new System.Drawing.Size(74, 20);
            this.txtFlightNumber.TabIndex = 7;
            this.txtFlightNumber.TextBehavior.CueBannerText = null;
            this.txtFlightNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtFlightNumber.UseMaskAsDisplayFormat = true;
            // 
            // lueTransportMode
            // 
            this.lueTransportMode.Location = new System.Drawing.Point(300, 268);
            this.lueTransportMode.Name = "lueTransportMode";
            this.lueTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTransportMode.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.lueTransportMode.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lueTransportMode.Properties.ShowFooter = false;
            this.lueTransportMode.Size = new System.Drawing.Size(116, 20);
            this.lueTransportMode.TabIndex = 12;
            // 
            // ynnStatus2
            // 
            this.ynnStatus2.DataBoundValue = null;
            this.ynnStatus2.Location = new System.Drawing.Point(135, 268);
            this.ynnStatus2.Name = "ynnStatus2";
            this.ynnStatus2.Properties.AutoComplete = false;
            this.ynnStatus2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ynnStatus2.Properties.DropDownRows = 3;
            this.ynnStatus2.Properties.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.ynnStatus2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ynnStatus2.Size = new System.Drawing.Size(74, 20);
            this.ynnStatus2.TabIndex = 11;
            // 
            // elcOrigin
            // 
            this.elcOrigin.BackColor = System.Drawing.Color.Transparent;
            this.elcOrigin.CustomErrorText = null;
            this.elcOrigin.DataSource = null;
            this.elcOrigin.Location = new System.Drawing.Point(135, 60);
            this.elcOrigin.LookupDescriptor = "IATA Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 3;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(281, 20);
            this.elcOrigin.TabIndex = 1;
            // 
            // elcDestination
            // 
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.elcDestination.CustomErrorText = null;
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(135, 86);
            this.elcDestination.LookupDescriptor = "IATA Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 3;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(281, 20);
            this.elcDestination.TabIndex = 2;
            // 
            // elcCarrier
            // 
            this.elcCarrier.BackColor = System.Drawing.Color.Transparent;
            this.elcCarrier.CustomErrorText = null;
            this.elcCarrier.DataSource = null;
            this.elcCarrier.Location = new System.Drawing.Point(135, 164);
            this.elcCarrier.LookupDescriptor = "Air Carrier";
            this.elcCarrier.LookupQuery = null;
            this.elcCarrier.MaxLength = 3;
            this.elcCarrier.Name = "elcCarrier";
            this.elcCarrier.ReadOnly = false;
            this.elcCarrier.Size = new System.Drawing.Size(281, 20);
            this.elcCarrier.TabIndex = 6;
            // 
            // elcNominatedAgent
            // 
            this.elcNominatedAgent.BackColor = System.Drawing.Color.Transparent;
            this.elcNominatedAgent.CustomErrorText = null;
            this.elcNominatedAgent.DataSource = null;
            this.elcNominatedAgent.Location = new System.Drawing.Point(135, 242);
            this.elcNominatedAgent.LookupDescriptor = "Agent Code";
            this.elcNominatedAgent.LookupQuery = null;
            this.elcNominatedAgent.MaxLength = 3;
            this.elcNominatedAgent.Name = "elcNominatedAgent";
            this.elcNominatedAgent.ReadOnly = false;
            this.elcNominatedAgent.Size = new System.Drawing.Size(281, 20);
            this.elcNominatedAgent.TabIndex = 10;
            // 
            // dteFlightDate
            // 
            this.dteFlightDate.EditValue = null;
            this.dteFlightDate.Location = new System.Drawing.Point(338, 190);
            this.dteFlightDate.Name = "dteFlightDate";
            this.dteFlightDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFlightDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteFlightDate.Size = new System.Drawing.Size(78, 20);
            this.dteFlightDate.TabIndex = 8;
            // 
            // txtConsolReference
            // 
            this.txtConsolReference.EditMask = "[a-zA-Z0-9 ]*";
            this.txtConsolReference.Location = new System.Drawing.Point(596, 242);
            this.txtConsolReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtConsolReference.Name = "txtConsolReference";
            this.txtConsolReference.Properties.Mask.EditMask = "[a-zA-Z0-9 ]*";
            this.txtConsolReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtConsolReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtConsolReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtConsolReference, "AlphanumericWithSpace");
            this.txtConsolReference.SelectAllOnEnter = true;
            this.txtConsolReference.ShowPlaceHolders = false;
            this.txtConsolReference.Size = new System.Drawing.Size(198, 20);
            this.txtConsolReference.TabIndex = 18;
            this.txtConsolReference.TextBehavior.CueBannerText = null;
            this.txtConsolReference.TextBehavior.SelectAllOnEnter = true;
            this.txtConsolReference.UseMaskAsDisplayFormat = true;
            // 
            // lblAgentReference
            // 
            this.lblAgentReference.AutoSize = true;
            this.lblAgentReference.Location = new System.Drawing.Point(497, 220);
            this.lblAgentReference.Name = "lblAgentReference";
            this.lblAgentReference.Size = new System.Drawing.Size(91, 13);
            this.lblAgentReference.TabIndex = 30;
            this.lblAgentReference.Text = "Agent Reference:";
            this.lblAgentReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAgentReference
            // 
            this.txtAgentReference.EditMask = "[A-Z0-9]{8}";
            this.txtAgentReference.Location = new System.Drawing.Point(596, 216);
            this.txtAgentReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAgentReference.Name = "txtAgentReference";
            this.txtAgentReference.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            this.txtAgentReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAgentReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtAgentReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtAgentReference, "UpperAlphaNumeric8");
            this.txtAgentReference.SelectAllOnEnter = true;
            this.txtAgentReference.ShowPlaceHolders = false;
            this.txtAgentReference.Size = new System.Drawing.Size(100, 20);
            this.txtAgentReference.TabIndex = 17;
            this.txtAgentReference.TabStop = false;
            this.txtAgentReference.TextBehavior.CueBannerText = null;
            this.txtAgentReference.TextBehavior.SelectAllOnEnter = true;
            this.txtAgentReference.UseMaskAsDisplayFormat = true;
            // 
            // pnlSubordinateRecords
            // 
            this.pnlSubordinateRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlSubordinateRecords.Location = new System.Drawing.Point(8, 435);
            this.pnlSubordinateRecords.Name = "pnlSubordinateRecords";
            this.pnlSubordinateRecords.Size = new System.Drawing.Size(789, 127);
            this.pnlSubordinateRecords.TabIndex = 45;
            // 
            // ControlBindingManager
            // 
            this.cbmEditorView.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory);

            var defaultConverter = new DefaultConverter(Editability.ReadOnly);
            defaultConverter.Editability = Editability.ReadOnly;
            var myDecimalDataConverter = new DefaultConverter(Editability.ReadOnly);
            myDecimalDataConverter.Editability = Editability.ReadOnly;
            var status1DateConverter = new DateConverter(Editability.ReadOnly);
            status1DateConverter.Editability = Editability.ReadOnly;
            status1DateConverter.FormatString = "g"; // will give date with shortened time

            var inventoryStatusDescriptionConverter = new DefaultConverter(Editability.ReadOnly);
            inventoryStatusDescriptionConverter.Editability = Editability.ReadOnly;
            var transportModeDataConverter = new ListConverter(typeof(TransportMode), Editability.Optional);
            transportModeDataConverter.ListSource = null;
            var status2DataConverter = new ListConverter(typeof(bool?), Editability.Optional);
            status2DataConverter.ListSource = null;
            var localCreationTimeConverter = new DateConverter(Editability.ReadOnly);
            localCreationTimeConverter.Editability = Editability.ReadOnly;
            localCreationTimeConverter.FormatString = "G";
            var customStatusSummaryTimeConverter = new DateConverter(Editability.ReadOnly);
            customStatusSummaryTimeConverter.Editability = Editability.ReadOnly;
            customStatusSummaryTimeConverter.FormatString = "G";
            var agentRefConverter = new DefaultConverter(Editability.ReadOnly);
            agentRefConverter.Editability = Editability.ReadOnly;
            var finalisationNotesConverter = new DefaultConverter(Editability.ReadOnly);
            finalisationNotesConverter.Editability = Editability.ReadOnly;
            var tempStorageEndDateConverter = new DateConverter(Editability.ReadOnly);
            tempStorageEndDateConverter.Editability = Editability.ReadOnly;

            // add descriptors to the controls
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtFlightNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "FlightNumber"));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.dteFlightDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "FlightDate"));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtNpx, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "PiecesExpected"));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtNpr, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "PiecesReceived", defaultConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtNpd, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "PiecesDelivered", myDecimalDataConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "GoodsDescription"));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtStatus1Date, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "Status1Set", status1DateConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.lblInventoryStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "ErtsInventoryStatusDescription", inventoryStatusDescriptionConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.lueTransportMode, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "TransportMode", transportModeDataConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtConsolReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "ConsolReference"));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.ynnStatus2, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "Status2Set", status2DataConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtMovementReferenceNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "MovementReferenceNumber"));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.lblLocalCreationTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "CreatedOn", localCreationTimeConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.lblCustomsStatusTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "CustomsSummaryTime", customStatusSummaryTimeConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtAgentReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "AgentReference", agentRefConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.memReleaseNoteComments, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "ReleaseNoteComments"));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.memFinalisationComments, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "FinalisationNotes", finalisationNotesConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtTempStorageDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "TemporaryStorageEndDate", tempStorageEndDateConverter));
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.txtExternalReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), "ExternalReference"));
            // 
            // lblInventoryStatus
            // 
            this.lblInventoryStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInventoryStatus.AutoSize = true;
            this.tlpStatus.SetColumnSpan(this.lblInventoryStatus, 3);
            this.lblInventoryStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInventoryStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblInventoryStatus.Location = new System.Drawing.Point(552, 1);
            this.lblInventoryStatus.Name = "lblInventoryStatus";
            this.lblInventoryStatus.Size = new System.Drawing.Size(234, 19);
            this.lblInventoryStatus.TabIndex = 2;
            this.lblInventoryStatus.Text = "Awaiting Creation and Split";
            // 
            // txtMovementReferenceNumber
            // 
            this.txtMovementReferenceNumber.EditMask = "[A-Z0-9]{0,21}";
            this.txtMovementReferenceNumber.Location = new System.Drawing.Point(596, 294);
            this.txtMovementReferenceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMovementReferenceNumber.Name = "txtMovementReferenceNumber";
            this.txtMovementReferenceNumber.Properties.Mask.EditMask = "[A-Z0-9]{0,21}";
            this.txtMovementReferenceNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMovementReferenceNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtMovementReferenceNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtMovementReferenceNumber, "UpperAlphaNumeric0To21");
            this.txtMovementReferenceNumber.SelectAllOnEnter = true;
            this.txtMovementReferenceNumber.ShowPlaceHolders = false;
            this.txtMovementReferenceNumber.Size = new System.Drawing.Size(198, 20);
            this.txtMovementReferenceNumber.TabIndex = 20;
            this.txtMovementReferenceNumber.TextBehavior.CueBannerText = null;
            this.txtMovementReferenceNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtMovementReferenceNumber.UseMaskAsDisplayFormat = true;
            // 
            // lblLocalCreationTime
            // 
            this.lblLocalCreationTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalCreationTime.AutoSize = true;
            this.lblLocalCreationTime.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalCreationTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblLocalCreationTime.Location = new System.Drawing.Point(688, 23);
            this.lblLocalCreationTime.Name = "lblLocalCreationTime";
            this.lblLocalCreationTime.Size = new System.Drawing.Size(94, 12);
            this.lblLocalCreationTime.TabIndex = 4;
            this.lblLocalCreationTime.Text = "25/05/2010 15:33:33";
            // 
            // lblCustomsStatusTime
            // 
            this.lblCustomsStatusTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomsStatusTime.AutoSize = true;
            this.lblCustomsStatusTime.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomsStatusTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblCustomsStatusTime.Location = new System.Drawing.Point(6, 23);
            this.lblCustomsStatusTime.Name = "lblCustomsStatusTime";
            this.lblCustomsStatusTime.Size = new System.Drawing.Size(94, 12);
            this.lblCustomsStatusTime.TabIndex = 1;
            this.lblCustomsStatusTime.Text = "25/05/2010 15:33:33";
            this.lblCustomsStatusTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // memReleaseNoteComments
            // 
            this.memReleaseNoteComments.Location = new System.Drawing.Point(596, 320);
            this.memReleaseNoteComments.MenuManager = this.barManager;
            this.memReleaseNoteComments.Name = "memReleaseNoteComments";
            this.memReleaseNoteComments.Size = new System.Drawing.Size(198, 40);
            this.memReleaseNoteComments.TabIndex = 21;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.bdcSubordinateToolbar);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNewHouse,
            this.btnDeleteHouse,
            this.btnNewSplit,
            this.btnDeleteSplit,
            this.btnCopyHouse,
            this.btnOpenSubordinate});
            this.barManager.MaxItemId = 6;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNewHouse, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeleteHouse, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNewSplit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeleteSplit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyHouse, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpenSubordinate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.bdcSubordinateToolbar;
            this.bar2.Text = "Main menu";
            // 
            // btnNewHouse
            // 
            this.btnNewHouse.Caption = "New House";
            this.btnNewHouse.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
            this.btnNewHouse.Id = 0;
            this.btnNewHouse.Name = "btnNewHouse";
            // 
            // btnDeleteHouse
            // 
            this.btnDeleteHouse.Caption = "Delete House";
            this.btnDeleteHouse.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.DeleteImage;
            this.btnDeleteHouse.Id = 1;
            this.btnDeleteHouse.Name = "btnDeleteHouse";
            // 
            // btnNewSplit
            // 
            this.btnNewSplit.Caption = "New Split";
            this.btnNewSplit.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
            this.btnNewSplit.Id = 2;
            this.btnNewSplit.Name = "btnNewSplit";
            // 
            // btnDeleteSplit
            // 
            this.btnDeleteSplit.Caption = "Delete Split";
            this.btnDeleteSplit.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.DeleteImage;
            this.btnDeleteSplit.Id = 3;
            this.btnDeleteSplit.Name = "btnDeleteSplit";
            // 
            // btnCopyHouse
            // 
            this.btnCopyHouse.Caption = "Copy House";
            this.btnCopyHouse.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.CopyImage;
            this.btnCopyHouse.Id = 4;
            this.btnCopyHouse.Name = "btnCopyHouse";
            // 
            // btnOpenSubordinate
            // 
            this.btnOpenSubordinate.Caption = "Open";
            this.btnOpenSubordinate.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.OpenImage;
            this.btnOpenSubordinate.Id = 5;
            this.btnOpenSubordinate.Name = "btnOpenSubordinate";
            // 
            // bdcSubordinateToolbar
            // 
            this.bdcSubordinateToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bdcSubordinateToolbar.CausesValidation = false;
            this.bdcSubordinateToolbar.Location = new System.Drawing.Point(8, 412);
            this.bdcSubordinateToolbar.Name = "bdcSubordinateToolbar";
            this.bdcSubordinateToolbar.Size = new System.Drawing.Size(789, 23);
            this.bdcSubordinateToolbar.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(805, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Size = new System.Drawing.Size(805, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 574);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(805, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 574);
            // 
            // memFinalisationComments
            // 
            this.memFinalisationComments.Location = new System.Drawing.Point(596, 366);
            this.memFinalisationComments.MenuManager = this.barManager;
            this.memFinalisationComments.Name = "memFinalisationComments";
            this.memFinalisationComments.Size = new System.Drawing.Size(198, 40);
            this.memFinalisationComments.TabIndex = 22;
            // 
            // txtTempStorageDate
            // 
            this.txtTempStorageDate.EditMask = "";
            this.txtTempStorageDate.Location = new System.Drawing.Point(596, 190);
            this.txtTempStorageDate.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTempStorageDate.Name = "txtTempStorageDate";
            this.txtTempStorageDate.SelectAllOnEnter = true;
            this.txtTempStorageDate.ShowPlaceHolders = true;
            this.txtTempStorageDate.Size = new System.Drawing.Size(100, 20);
            this.txtTempStorageDate.TabIndex = 16;
            this.txtTempStorageDate.TabStop = false;
            this.txtTempStorageDate.TextBehavior.CueBannerText = null;
            this.txtTempStorageDate.TextBehavior.SelectAllOnEnter = true;
            this.txtTempStorageDate.UseMaskAsDisplayFormat = false;
            // 
            // txtExternalReference
            // 
            this.txtExternalReference.EditMask = ".{1,35}";
            this.txtExternalReference.Location = new System.Drawing.Point(596, 268);
            this.txtExternalReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExternalReference.Name = "txtExternalReference";
            this.txtExternalReference.Properties.Mask.EditMask = ".{1,35}";
            this.txtExternalReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExternalReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtExternalReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtExternalReference, "AnyStringUpTo35Characters");
            this.txtExternalReference.SelectAllOnEnter = true;
            this.txtExternalReference.ShowPlaceHolders = false;
            this.txtExternalReference.Size = new System.Drawing.Size(198, 20);
            this.txtExternalReference.TabIndex = 19;
            this.txtExternalReference.TextBehavior.CueBannerText = null;
            this.txtExternalReference.TextBehavior.SelectAllOnEnter = true;
            this.txtExternalReference.UseMaskAsDisplayFormat = true;
            // 
            // lblCustomsStatus
            // 
            this.lblCustomsStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomsStatus.AutoSize = true;
            this.tlpStatus.SetColumnSpan(this.lblCustomsStatus, 2);
            this.lblCustomsStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomsStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblCustomsStatus.Location = new System.Drawing.Point(3, 1);
            this.lblCustomsStatus.Name = "lblCustomsStatus";
            this.lblCustomsStatus.Size = new System.Drawing.Size(185, 19);
            this.lblCustomsStatus.TabIndex = 0;
            this.lblCustomsStatus.Text = "CC - Customs Cleared";
            // 
            // tlpStatus
            // 
            this.tlpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStatus.ColumnCount = 6;
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tlpStatus.Controls.Add(this.lblInventoryStatus, 3, 0);
            this.tlpStatus.Controls.Add(this.lblLocalCreationTime, 4, 1);
            this.tlpStatus.Controls.Add(this.lblLocalCreation, 3, 1);
            this.tlpStatus.Controls.Add(this.lblCustomsStatus, 0, 0);
            this.tlpStatus.Controls.Add(this.lblCustomsStatusTime, 1, 1);
            this.tlpStatus.Location = new System.Drawing.Point(8, 8);
            this.tlpStatus.Name = "tlpStatus";
            this.tlpStatus.RowCount = 2;
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpStatus.Size = new System.Drawing.Size(789, 36);
            this.tlpStatus.TabIndex = 0;
            // 
            // lblLocalCreation
            // 
            this.lblLocalCreation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalCreation.AutoSize = true;
            this.lblLocalCreation.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalCreation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblLocalCreation.Location = new System.Drawing.Point(609, 23);
            this.lblLocalCreation.Name = "lblLocalCreation";
            this.lblLocalCreation.Size = new System.Drawing.Size(73, 12);
            this.lblLocalCreation.TabIndex = 3;
            this.lblLocalCreation.Text = "Local Creation:";
            // 
            // lblStorageDate
            // 
            this.lblStorageDate.AutoSize = true;
            this.lblStorageDate.Location = new System.Drawing.Point(477, 194);
            this.lblStorageDate.Name = "lblStorageDate";
            this.lblStorageDate.Size = new System.Drawing.Size(111, 13);
            this.lblStorageDate.TabIndex = 26;
            this.lblStorageDate.Text = "End of Temp Storage:";
            this.lblStorageDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKg
            // 
            this.lblKg.AutoSize = true;
            this.lblKg.Location = new System.Drawing.Point(422, 117);
            this.lblKg.Name = "lblKg";
            this.lblKg.Size = new System.Drawing.Size(20, 13);
            this.lblKg.TabIndex = 9;
            this.lblKg.Text = "Kg";
            // 
            // bteSdc
            // 
            this.bteSdc.Location = new System.Drawing.Point(135, 138);
            this.bteSdc.MenuManager = this.barManager;
            this.bteSdc.Name = "bteSdc";
            this.bteSdc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteSdc.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bteSdc.Properties.Mask.EditMask = "[A-Z]";
            this.bteSdc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bteSdc.Properties.Mask.ShowPlaceHolders = false;
            this.bteSdc.Size = new System.Drawing.Size(74, 20);
            this.bteSdc.TabIndex = 5;
            // 
            // lblReleaseNoteComments
            // 
            this.lblReleaseNoteComments.AutoSize = true;
            this.lblReleaseNoteComments.Location = new System.Drawing.Point(463, 320);
            this.lblReleaseNoteComments.Name = "lblReleaseNoteComments";
            this.lblReleaseNoteComments.Size = new System.Drawing.Size(127, 13);
            this.lblReleaseNoteComments.TabIndex = 41;
            this.lblReleaseNoteComments.Text = "Release Note Comments:";
            // 
            // lblFinalisationNotes
            // 
            this.lblFinalisationNotes.AutoSize = true;
            this.lblFinalisationNotes.Location = new System.Drawing.Point(497, 366);
            this.lblFinalisationNotes.Name = "lblFinalisationNotes";
            this.lblFinalisationNotes.Size = new System.Drawing.Size(93, 13);
            this.lblFinalisationNotes.TabIndex = 43;
            this.lblFinalisationNotes.Text = "Finalisation Notes:";
            // 
            // pnlCommunityHandlingCodes
            // 
            this.pnlCommunityHandlingCodes.Controls.Add(this.labelCore1);
            this.pnlCommunityHandlingCodes.Location = new System.Drawing.Point(8, 295);
            this.pnlCommunityHandlingCodes.Name = "pnlCommunityHandlingCodes";
            this.pnlCommunityHandlingCodes.Size = new System.Drawing.Size(408, 114);
            this.pnlCommunityHandlingCodes.TabIndex = 40;
            // 
            // labelCore1
            // 
            this.labelCore1.AutoSize = true;
            this.labelCore1.Location = new System.Drawing.Point(98, 51);
            this.labelCore1.Name = "labelCore1";
            this.labelCore1.Size = new System.Drawing.Size(212, 13);
            this.labelCore1.TabIndex = 0;
            this.labelCore1.Text = "Community Handling Codes will display here";
            // 
            // lblMovementReferenceNumber
            // 
            this.lblMovementReferenceNumber.AutoSize = true;
            this.lblMovementReferenceNumber.Location = new System.Drawing.Point(520, 298);
            this.lblMovementReferenceNumber.Name = "lblMovementReferenceNumber";
            this.lblMovementReferenceNumber.Size = new System.Drawing.Size(70, 13);
            this.lblMovementReferenceNumber.TabIndex = 44;
            this.lblMovementReferenceNumber.Text = "Transit MRN:";
            this.lblMovementReferenceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExternalReference
            // 
            this.lblExternalReference.AutoSize = true;
            this.lblExternalReference.Location = new System.Drawing.Point(487, 272);
            this.lblExternalReference.Name = "lblExternalReference";
            this.lblExternalReference.Size = new System.Drawing.Size(101, 13);
            this.lblExternalReference.TabIndex = 54;
            this.lblExternalReference.Text = "External Reference:";
            this.lblExternalReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ConsignmentEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtExternalReference);
            this.Controls.Add(this.lblExternalReference);
            this.Controls.Add(this.txtMovementReferenceNumber);
            this.Controls.Add(this.lblMovementReferenceNumber);
            this.Controls.Add(this.txtTempStorageDate);
            this.Controls.Add(this.pnlCommunityHandlingCodes);
            this.Controls.Add(this.lblFinalisationNotes);
            this.Controls.Add(this.memFinalisationComments);
            this.Controls.Add(this.memReleaseNoteComments);
            this.Controls.Add(this.lblReleaseNoteComments);
            this.Controls.Add(this.lueTransportMode);
            this.Controls.Add(this.txtConsolReference);
            this.Controls.Add(this.lblTransportMode);
            this.Controls.Add(this.bteSdc);
            this.Controls.Add(this.ynnStatus2);
            this.Controls.Add(this.lblStatus2);
            this.Controls.Add(this.lblConsolReference);
            this.Controls.Add(this.bdcSubordinateToolbar);
            this.Controls.Add(this.tlpStatus);
            this.Controls.Add(this.pnlSubordinateRecords);
            this.Controls.Add(this.lblOrigin);
            this.Controls.Add(this.txtAgentReference);
            this.Controls.Add(this.lblNominatedAgent);
            this.Controls.Add(this.lblAgentReference);
            this.Controls.Add(this.elcNominatedAgent);
            this.Controls.Add(this.elcOrigin);
            this.Controls.Add(this.lblStorageDate);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.txtStatus1Date);
            this.Controls.Add(this.txtNpd);
            this.Controls.Add(this.lblStatus1);
            this.Controls.Add(this.elcDestination);
            this.Controls.Add(this.lblNpd);
            this.Controls.Add(this.lblNpx);
            this.Controls.Add(this.txtNpr);
            this.Controls.Add(this.lblNpr);
            this.Controls.Add(this.txtNpx);
            this.Controls.Add(this.lblGrossWeight);
            this.Controls.Add(this.txtGrossWeight);
            this.Controls.Add(this.lblKg);
            this.Controls.Add(this.lblSdc);
            this.Controls.Add(this.lblCarrier);
            this.Controls.Add(this.elcCarrier);
            this.Controls.Add(this.lblFlightNumber);
            this.Controls.Add(this.txtGoodsDescription);
            this.Controls.Add(this.txtFlightNumber);
            this.Controls.Add(this.lblGoodsDescription);
            this.Controls.Add(this.dteFlightDate);
            this.Controls.Add(this.lblFlightDate);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(805, 574);
            this.Name = "ConsignmentEditorView";
            this.Size = new System.Drawing.Size(805, 574);
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus1Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnStatus2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmEditorView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memReleaseNoteComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memFinalisationComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTempStorageDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExternalReference.Properties)).EndInit();
            this.tlpStatus.ResumeLayout(false);
            this.tlpStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteSdc.Properties)).EndInit();
            this.pnlCommunityHandlingCodes.ResumeLayout(false);
            this.pnlCommunityHandlingCodes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblOrigin;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblFlightNumber;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblCarrier;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblGrossWeight;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblDestination;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblNominatedAgent;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblTransportMode;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtGrossWeight;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblSdc;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblNpx;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblNpr;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblNpd;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblGoodsDescription;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblStatus2;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblStatus1;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtNpx;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtNpr;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtNpd;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtGoodsDescription;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtStatus1Date;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblFlightDate;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtFlightNumber;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private System.Windows.Forms.Panel pnlSubordinateRecords;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LookUpEdit lueTransportMode;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private YesNoNullDropDownBox ynnStatus2;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private FensaFen.UI.WinForms.ControlBindingManager cbmEditorView;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private EntityLookupControl elcOrigin;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private EntityLookupControl elcDestination;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private EntityLookupControl elcCarrier;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private EntityLookupControl elcNominatedAgent;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private DateEdit dteFlightDate;
        /// <summary>
        /// Supplies named regex masks such as "PiecesExpected" and "FlightNumber".
        /// InitializeComponent assigns them to the text boxes alongside each box's own DevExpress
        /// mask.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regexProvider;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private LabelCore lblConsolReference;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private TextboxCore txtConsolReference;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private System.Windows.Forms.TableLayoutPanel tlpStatus;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private System.Windows.Forms.Label lblInventoryStatus;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private System.Windows.Forms.Label lblLocalCreationTime;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private System.Windows.Forms.Label lblLocalCreation;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private System.Windows.Forms.Label lblCustomsStatus;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private System.Windows.Forms.Label lblCustomsStatusTime;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private DevExpress.XtraBars.StandaloneBarDockControl bdcSubordinateToolbar;
        /// <summary>
        /// Owns bar2, which docks into bdcSubordinateToolbar above the subordinate-records panel.
        /// OnPresenterReady binds the six buttons on bar2 to presenter commands.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btnNewHouse;
        private DevExpress.XtraBars.BarButtonItem btnDeleteHouse;
        private DevExpress.XtraBars.BarButtonItem btnNewSplit;
        private DevExpress.XtraBars.BarButtonItem btnDeleteSplit;
        private DevExpress.XtraBars.BarButtonItem btnCopyHouse;
        private DevExpress.XtraBars.BarButtonItem btnOpenSubordinate;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private LabelCore lblAgentReference;
        private TextboxCore txtAgentReference;
        private LabelCore lblStorageDate;
        private DevExpress.XtraEditors.MemoEdit memReleaseNoteComments;
        private LabelCore lblReleaseNoteComments;
        private DevExpress.XtraEditors.ButtonEdit bteSdc;
        private LabelCore lblKg;
        private System.Windows.Forms.Panel pnlCommunityHandlingCodes;
        private LabelCore labelCore1;
        private LabelCore lblFinalisationNotes;
        private DevExpress.XtraEditors.MemoEdit memFinalisationComments;
        private TextboxCore txtTempStorageDate;
        private TextboxCore txtMovementReferenceNumber;
        private LabelCore lblMovementReferenceNumber;
        private LabelCore lblExternalReference;
        private TextboxCore txtExternalReference;
        #endregion

        /// <summary>
        /// ListConverterService is assigned before InitializeComponent runs, so it is already set
        /// while the controls and converters are being built.
        /// </summary>
        public ConsignmentEditorView(IListConverterService listConverterService)
        {
            ListConverterService = listConverterService;
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before OnPresenterReady runs and before txtNpx is validated, because both
        /// use Presenter without checking it for null.
        /// </summary>
        public IConsignmentEditorPresenter Presenter { get; set; }
        protected IListConverterService ListConverterService { get; private set; }


        /// <summary>
        /// Connects the four entity lookup controls, the SDC button edit and the toolbar buttons to
        /// the presenter's commands. Each binder receives a lambda that the binder can evaluate
        /// when it fires the command.
        /// </summary>
        public void OnPresenterReady()
        {
            // bind commands
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCarrierCommand, this.elcCarrier);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginAirportCommand, this.elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationAirportCommand, this.elcDestination);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupNominatedAgentCommand, this.elcNominatedAgent);
            // Both the SDC button click here and the key-press binding on the next line fire the
            // same lookup command with whatever text is currently in bteSdc.
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupShipmentDescriptionCodeCommand, this.bteSdc, b => bteSdc.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupShipmentDescriptionCodeCommand, this.bteSdc, b => bteSdc.Text);
            // BindingSource.Current is read inside the lambda rather than here, so each command
            // receives the record that is current when the button is clicked. For that to work,
            // SetBindingSource must already have assigned cbmEditorView.BindingSource.
            BarItemClickedCommandBinder.Bind<object>(Presenter.NewHouseCommand, this.btnNewHouse, b => cbmEditorView.BindingSource.Current);
            BarItemClickedCommandBinder.Bind<object>(Presenter.DeleteHouseCommand, this.btnDeleteHouse, b => cbmEditorView.BindingSource.Current);
            BarItemClickedCommandBinder.Bind<object>(Presenter.NewSplitCommand, this.btnNewSplit, b => cbmEditorView.BindingSource.Current);
            BarItemClickedCommandBinder.Bind<object>(Presenter.DeleteSplitCommand, this.btnDeleteSplit, b => cbmEditorView.BindingSource.Current);
            BarItemClickedCommandBinder.Bind<object>(Presenter.CopyHouseCommand, this.btnCopyHouse, b => cbmEditorView.BindingSource.Current);
            BarItemClickedCommandBinder.Bind<object>(Presenter.OpenItemCommand, this.btnOpenSubordinate, b => cbmEditorView.BindingSource.Current);
        }

        /// <summary>
        /// Shows or hides the finalisation notes label and memo together.
        /// </summary>
        public void SetFinalisedControlsVisible(bool show)
        {
            lblFinalisationNotes.Visible = show;
            memFinalisationComments.Visible = show;
        }

        /// <summary>
        /// Clearing the panel removes the placeholder label, and any grid hosted earlier, before
        /// the new control is docked to fill the panel. The parameterless ResumeLayout call makes a
        /// layout pass happen straight away.
        /// </summary>
        public void HostCommunityHandlingCodesGrid(Control controlToHost)
        {
            this.SuspendLayout();
            pnlCommunityHandlingCodes.Controls.Clear();
            pnlCommunityHandlingCodes.Controls.Add(controlToHost);
            controlToHost.Dock = DockStyle.Fill;
            this.ResumeLayout();
        }

        /// <summary>
        /// Adds the bindings that InitializeComponent cannot create: those whose property names
        /// come from EntityPropertyDescriptors, and the SDC binding, whose converter needs the
        /// persistence controller. These descriptors are appended to the ones already registered,
        /// and nothing is removed first.
        /// </summary>
        private void SetCustomBindings(IPersistenceController persistenceController)
        {
            EntityPropertyDescriptors.ErtsInventoryPropertyDescriptor fields = EntityPropertyDescriptors.ErtsInventory;
            // The four lookup controls are bound by property name with the default converter.
            this.AddNewControlBindingDescriptor(this.elcOrigin, fields.OriginUnLocation.Name);
            this.AddNewControlBindingDescriptor(this.elcDestination, fields.DestinationUnLocation.Name);
            this.AddNewControlBindingDescriptor(this.elcCarrier, fields.AirCarrier.Name);
            this.AddNewControlBindingDescriptor(this.elcNominatedAgent, fields.Agent.Name);
            // Converts between the SdcCode property path on the entity and the text in bteSdc. The
            // persistence controller is handed to the converter.
            var sdcConverter = new QuanebexShipmentDescriptionCodeDataConverter(persistenceController);
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.bteSdc, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), fields.SdcCode.PropertyPath, sdcConverter));
            var customsStatusDataConvertor = new CustomsStatusDataConverter();
            // Binds the label to the whole entity (fields.Self) rather than to one property, so
            // CustomsStatusDataConverter works from the full record to produce the label's value.
            this.cbmEditorView.Descriptors.Add(new ControlBindingDescriptor(this.lblCustomsStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory), fields.Self.Name, customsStatusDataConvertor));
        }

        /// <summary>
        /// Registers a descriptor without a converter argument, the same form InitializeComponent
        /// uses for plain editable fields such as FlightNumber.
        /// </summary>
        private void AddNewControlBindingDescriptor(Control control, string propertyPath)
        {
            this.cbmEditorView.Descriptors.Add(
                new ControlBindingDescriptor(control,
                    typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory),
                    propertyPath));
        }

        /// <summary>
        /// The entity that was current when SetBindingSource ran. MyDecimal reads and writes this
        /// object directly, so a later change of bindingSource.Current does not reach the
        /// gross-weight box.
        /// </summary>
        private ErtsInventory m_DataSource;

        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            // The cast throws if Current is some other type. If Current is null, m_DataSource
            // becomes null and the first read of MyDecimal throws a NullReferenceException.
            var entity = (ErtsInventory)bindingSource.Current;
            
            m_DataSource = entity;
          

            // Gross weight is not among the cbmEditorView descriptors; it is bound here instead to
            // this view's MyDecimal property. OnPropertyChanged mode writes each edit back
            // straight away, and "" is the null value, so a null weight shows as an empty box.
            txtGrossWeight.DataBindings.Add("EditValue", this, "MyDecimal", true, DataSourceUpdateMode.OnPropertyChanged, "");

            // The binding source is assigned before SetCustomBindings, so the extra descriptors
            // are added to a manager that already has its source.
            this.cbmEditorView.BindingSource = bindingSource;
            SetCustomBindings(persistenceController);

        }

        
        /// <summary>
        /// Passes GrossWeight through the view, turning whole values into scale-0 decimals so that,
        /// for example, 12.0 is shown as 12. Values with a fraction, such as 12.5, and null pass
        /// through unchanged. Convert.ToInt32 throws OverflowException for a whole value outside
        /// the Int32 range.
        /// </summary>
        public decimal? MyDecimal
        {
            get
            {
                int? gwtWholeNumberValue = null;
                if (m_DataSource.GrossWeight.HasValue)
                {
                    // A decimal keeps trailing zeros, so this tests the fractional part itself.
                    // For 12.0 the result is 12.0 - 12 = 0, so the value is rebuilt as 12. For
                    // 12.50 the result is 0.50, so the original value is returned.
                    if (m_DataSource.GrossWeight.Value - Math.Truncate(m_DataSource.GrossWeight.Value) == 0)
                    {
                        gwtWholeNumberValue = Convert.ToInt32(m_DataSource.GrossWeight.Value);
                    }
                }
                if (!gwtWholeNumberValue.HasValue)
                {
                    // return null or an actual decimal value
                    return m_DataSource.GrossWeight;
                }
                // must be whole number, return it, casting as a decimal
                return ((decimal)gwtWholeNumberValue.Value);  
            }
            // Applies the same whole-number normalisation on the way in. With the txtGrossWeight
            // mask, which allows up to seven digits or five digits plus one decimal, an entry of
            // "40.0" is stored as 40 and "40.5" is stored as 40.5.
            set
            {
                int? tempValue = null;
                if (value.HasValue)
                {
                    if (value.Value - Math.Truncate(value.Value) == 0)
                    {
                        tempValue = Convert.ToInt32(value.Value);
                    }
                }
                // Writes to the entity first, then raises PropertyChanged, so the bound text box
                // reads back the normalised value.
                m_DataSource.GrossWeight = tempValue.HasValue ? (decimal)tempValue.Value : value;
                OnPropertyChanged("MyDecimal");
            }
        }

        /// <summary>
        /// Gives the binding manager to the list builder, which can fill the lists of its list
        /// converters. The transport mode and Status 2 converters start with a null ListSource.
        /// </summary>
        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(this.cbmEditorView);
        }

        /// <summary>
        /// Replaces whatever is in the subordinate panel with childControl. ResumeLayout(false)
        /// leaves the layout pass until later.
        /// </summary>
        public void SetDisplayView(Control childControl)
        {
            this.SuspendLayout();
            pnlSubordinateRecords.Controls.Clear();
            pnlSubordinateRecords.Controls.Add(childControl);
            childControl.Dock = DockStyle.Fill;
            this.ResumeLayout(false);
        }

        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            this.SetReadOnly(viewMode);
        }

        /// <summary>
        /// Each mode except the four locked ones and the default first calls LockView(false), which
        /// restores any editability saved by an earlier lock. Note that SetEditableFieldsReadWrite
        /// takes a read-only flag: passing true makes the fields read-only. Lines placed after that
        /// call in a case override it for single controls, so their order matters.
        /// </summary>
        private void SetReadOnly(ErtsConsignmentViewMode viewMode)
        {
            switch (viewMode)
            {
                // Split records are shown with every editable field read-only, and the consol
                // reference is also taken out of the tab order.
                case ErtsConsignmentViewMode.BasicConsignmentSplit:
                    LockView(false);
                    this.SetEditableFieldsReadWrite(true);
                    this.txtConsolReference.TabStop = false;
                    break;
                case ErtsConsignmentViewMode.HouseConsignmentSplit:
                    LockView(false);
                    this.SetEditableFieldsReadWrite(true);
                    this.txtConsolReference.TabStop = false;
                    break;
                // Here every field is made editable except the consol reference, which is forced
                // back to read-only and skipped by Tab.
                case ErtsConsignmentViewMode.BasicConsignmentCreating:
                    LockView(false);
                    this.SetEditableFieldsReadWrite(false);
                    this.txtConsolReference.Properties.ReadOnly = true;
                    this.txtConsolReference.TabStop = false;
                    break;
                case ErtsConsignmentViewMode.BasicConsignmentCreated:
                    LockView(false);
                    this.SetEditableFieldsReadWrite(false);
                    this.txtConsolReference.Properties.ReadOnly = true;
                    this.txtConsolReference.TabStop = false;
                    break;
                // Leaves every editable field writable, including the consol reference, which only
                // master consolidations can edit in these non-pre-arrival modes.
                case ErtsConsignmentViewMode.MasterConsolidationCreated:
                    LockView(false);
                    this.SetEditableFieldsReadWrite(false);
                    break;
                // The fields are set read-only first, and then the flight date and release note
                // comments are made writable again. The overrides work only because they come
                // after SetEditableFieldsReadWrite.
                case ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreated:
                    LockView(false);
                    HideNonPreArrivalControls();
                    this.SetEditableFieldsReadWrite(true);
                    this.dteFlightDate.Properties.ReadOnly = false;
                    this.txtConsolReference.Properties.ReadOnly = true;
                    this.txtConsolReference.TabStop = false;
                    this.memReleaseNoteComments.Properties.ReadOnly = false;
                    break;
                case ErtsConsignmentViewMode.PrearrivalHouseConsignmentCreated:
                    LockView(false);
                    HideNonPreArrivalControls();
                    this.SetEditableFieldsReadWrite(true);
                    this.memReleaseNoteComments.Properties.ReadOnly = false;
                    break;
                case ErtsConsignmentViewMode.PrearrivalMasterConsignmentCreated:
                    LockView(false);
                    HideNonPreArrivalControls();
                    this.SetEditableFieldsReadWrite(true);
                    this.dteFlightDate.Properties.ReadOnly = false;
                    this.txtConsolReference.Properties.ReadOnly = false;
                    this.memReleaseNoteComments.Properties.ReadOnly = false;
                    break;
                // All fields are editable except the flight date, which is set read-only, has its
                // drop-down button disabled and leaves the tab order. Nothing in this view sets
                // that button or tab stop back afterwards.
                case ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreating:
                    LockView(false);
                    HideNonPreArrivalControls();
                    this.SetEditableFieldsReadWrite(false);
                    this.dteFlightDate.Properties.ReadOnly = true;
                    this.dteFlightDate.Properties.Buttons[0].Enabled = false;
                    this.dteFlightDate.TabStop = false;
                    this.txtConsolReference.Properties.ReadOnly = true;
                    this.txtConsolReference.TabStop = false;
                    this.memReleaseNoteComments.Properties.ReadOnly = false;
                    break;
                case ErtsConsignmentViewMode.PrearrivalMasterConsolidationCreating:
                    LockView(false);
                    HideNonPreArrivalControls();
                    this.SetEditableFieldsReadWrite(false);
                    this.dteFlightDate.Properties.ReadOnly = true;
                    this.dteFlightDate.Properties.Buttons[0].Enabled = false;
                    this.dteFlightDate.TabStop = false;
                    break;
                case ErtsConsignmentViewMode.OrphanedPrearrivalHouseConsignmentCreated:
                    LockView(false);
                    HideNonPreArrivalControls();
                    this.SetEditableFieldsReadWrite(true);
                    this.dteFlightDate.Properties.ReadOnly = false;
                    this.txtConsolReference.Properties.ReadOnly = true;
                    this.txtConsolReference.TabStop = false;
                    break;
                // The locked modes change only converter editability, the lookup controls and
                // gross weight. They do not call SetEditableFieldsReadWrite.
                case ErtsConsignmentViewMode.LockedSplit:
                case ErtsConsignmentViewMode.LockedHouse:
                case ErtsConsignmentViewMode.LockedMaster:
                case ErtsConsignmentViewMode.LockedBasic:
                    LockView(true);
                    break;
                // Unknown modes make the fields writable without calling LockView(false), so
                // editability saved by an earlier lock stays unrestored.
                default:
                    this.SetEditableFieldsReadWrite(false);
                    break;
            }
        }

        /// <summary>
        /// Locking disables editing through every descriptor's converter. Unlocking puts back the
        /// editability that was saved when the view was locked.
        /// </summary>
        private void LockView(bool lockView)
        {
            if (lockView)
            {
                // The cache is created only when first needed, and it survives repeated locks
                // until the view is unlocked.
                if (m_LockedDescriptors == null) m_LockedDescriptors = new Dictionary<ControlBindingDescriptor, Editability>();
                foreach (ControlBindingDescriptor descriptor in this.cbmEditorView.Descriptors)
                {
                    // A descriptor's original editability is saved only the first time it is seen.
                    // If the view is locked twice, the second pass would otherwise save Disabled
                    // and later "restore" Disabled. Descriptors added after a lock are saved on
                    // the next lock.
                    if (!m_LockedDescriptors.ContainsKey(descriptor))
                        m_LockedDescriptors.Add(descriptor, descriptor.DataConverter.Editability);

                    descriptor.DataConverter.Editability = Editability.Disabled;
                }
                MakeEntityLookupControlsReadOnly(true);
                // Gross weight is bound through DataBindings rather than through a descriptor, so
                // converter editability cannot reach it and it is set read-only directly. The
                // unlocking branch leaves it as it is, and the mode switch resets it through
                // SetEditableFieldsReadWrite.
                this.txtGrossWeight.Properties.ReadOnly = true;
            }
            else
            {
                // restore the cached editability
                if (m_LockedDescriptors == null) return;
                // When the view was never locked, the early return above skips this loop and
                // leaves the lookup controls untouched.
                foreach (var descriptor in m_LockedDescriptors)
                {
                    descriptor.Key.DataConverter.Editability = descriptor.Value;
                }
                MakeEntityLookupControlsReadOnly(false);
                // Setting the cache to null marks the view as unlocked, so the next lock saves
                // fresh original values.
                m_LockedDescriptors = null;
            }
        }

        /// <summary>
        /// Applies the same read-only flag to all four entity lookup controls.
        /// </summary>
        private void MakeEntityLookupControlsReadOnly(bool readOnly)
        {
            this.elcCarrier.ReadOnly = readOnly;
            this.elcDestination.ReadOnly = readOnly;
            this.elcNominatedAgent.ReadOnly = readOnly;
            this.elcOrigin.ReadOnly = readOnly;
        }

        /// <summary>
        /// Hides storage, received, delivered and Status 1 fields, and the split and open toolbar
        /// buttons. Nothing in this view shows them again, so they stay hidden if the mode later
        /// changes to a non-pre-arrival one.
        /// </summary>
        private void HideNonPreArrivalControls()
        {
            this.lblStorageDate.Visible = false; 
            this.txtTempStorageDate.Visible = false;

            this.lblNpr.Visible = false;
            this.txtNpr.Visible = false;
            this.lblNpd.Visible = false;
            this.txtNpd.Visible = false;
            this.lblStatus1.Visible = false;
            this.txtStatus1Date.Visible = false;
            this.btnNewSplit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnDeleteSplit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnOpenSubordinate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// A true argument makes these fourteen user-editable controls read-only. Display-only
        /// fields such as NPR, NPD and the Status 1 date are controlled by their ReadOnly
        /// converters instead.
        /// </summary>
        private void SetEditableFieldsReadWrite(bool isReadOnly)
        {
            this.elcOrigin.ReadOnly = isReadOnly;
            this.elcDestination.ReadOnly = isReadOnly;
            this.txtNpx.Properties.ReadOnly = isReadOnly;
            this.txtGrossWeight.Properties.ReadOnly = isReadOnly;
            this.bteSdc.Properties.ReadOnly = isReadOnly;
            this.elcCarrier.ReadOnly = isReadOnly;
            this.txtFlightNumber.Properties.ReadOnly = isReadOnly;
            this.dteFlightDate.Properties.ReadOnly = isReadOnly;
            this.txtGoodsDescription.Properties.ReadOnly = isReadOnly;
            this.elcNominatedAgent.ReadOnly = isReadOnly;
            this.ynnStatus2.Properties.ReadOnly = isReadOnly;
            this.lueTransportMode.Properties.ReadOnly = isReadOnly;
            this.txtConsolReference.Properties.ReadOnly = isReadOnly;
            this.memReleaseNoteComments.Properties.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// The last NPX text that passed validation. It starts empty, so a rejection before any
        /// accepted value clears the box.
        /// </summary>
        private string m_NpxValue = string.Empty;

        /// <summary>
        /// The txtNpx mask allows one to four digits, so non-empty text converts cleanly: "250"
        /// becomes 250, and empty text becomes null. If the presenter rejects the number, the text
        /// goes back to the last accepted value and Cancel keeps focus in the box.
        /// </summary>
        private void OnTxtNpxValidating(object sender, CancelEventArgs e)
        {
            int? npxValue = null;
            var txtNpxAsString = this.txtNpx.Text;
            if (!string.IsNullOrEmpty(txtNpxAsString))
            {
                npxValue = Convert.ToInt32(txtNpxAsString);
            }

            if (Presenter.CanModifyPiecesExpected(npxValue)) return;

            this.txtNpx.Text = m_NpxValue;
            e.Cancel = true;
        }

        /// <summary>
        /// Validated is raised only when Validating was not cancelled, so m_NpxValue only ever
        /// holds values the presenter accepted.
        /// </summary>
        private void OnTxtNpxValidated(object sender, EventArgs e)
        {
            m_NpxValue = this.txtNpx.Text;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by the MyDecimal setter. The txtGrossWeight binding listens for it to refresh the
        /// displayed weight.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Forwards to the inherited ContainerControl.Validate. That raises Validating on the
        /// control still waiting for validation, so a rejected NPX value makes this return false.
        /// </summary>
        bool IConsignmentEditorView.Validate()
        {
            return this.Validate();
        }

    }

}
