using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Controls.WinForms;
using static CYRETIX.Common.Utilities;
using DevExpress.XtraEditors.Controls;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Header
{
    public partial class IcsDeclarationHeaderView : UserControl, IIcsDeclarationHeaderView
    {

        #region Initializing Components
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.txtReferenceUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPartyId1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyName1 = new DevExpress.XtraEditors.LabelControl();
            this.edcConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcDeclarent = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcRepresentative = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.edcCarrier = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRepresentationStatus = new DevExpress.XtraEditors.LabelControl();
            this.cboRepresentationStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dteActualDepartureDateTime = new DevExpress.XtraEditors.DateEdit();
            this.dteEstimatedDepartureDateTime = new DevExpress.XtraEditors.DateEdit();
            this.dteEstimatedArrivalDateTime = new DevExpress.XtraEditors.DateEdit();
            this.lblEstimatedArrival = new DevExpress.XtraEditors.LabelControl();
            this.lblTypeofId = new DevExpress.XtraEditors.LabelControl();
            this.cboTypeOfIdentification = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblIdNr = new DevExpress.XtraEditors.LabelControl();
            this.txtNrIdentification = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblActualDeparture = new DevExpress.XtraEditors.LabelControl();
            this.beNationality = new DevExpress.XtraEditors.ButtonEdit();
            this.lblEstimatedDeparture = new DevExpress.XtraEditors.LabelControl();
            this.lblModeOfTransport = new DevExpress.XtraEditors.LabelControl();
            this.cboModeOfTransport = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblTypeofMeansTrans = new DevExpress.XtraEditors.LabelControl();
            this.lblNationality = new DevExpress.XtraEditors.LabelControl();
            this.beTypeOfMeansOfTransport = new DevExpress.XtraEditors.ButtonEdit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTransportDocument = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportDocumentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.txtTransportReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.beCustomsOfficeOfFirstEntry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSpecificCircumstances = new DevExpress.XtraEditors.LabelControl();
            this.cboSpecificCircumstanceIndicator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblReentryIndicator = new DevExpress.XtraEditors.LabelControl();
            this.lbltrptchanges = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportChargesMethodOfPayment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboReentryIndicator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomsOffice = new DevExpress.XtraEditors.LabelControl();
            this.grpPlaceOfAcceptance = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlaceOfAcceptanceUnLocode = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfAcceptanceLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfAcceptanceCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtPlaceOfAcceptanceLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bePlaceOfAcceptanceCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.bePlaceOfAcceptanceUnLocode = new DevExpress.XtraEditors.ButtonEdit();
            this.grpPlaceOfLoading = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlaceOfLoadingUnLocode = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfLoadingLocation = new DevExpress.XtraEditors.LabelControl();
            this.bePlaceOfLoadingCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPlaceOfLoadingCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtPlaceOfLoadingLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bePlaceOfLoadingUnLocode = new DevExpress.XtraEditors.ButtonEdit();
            this.grpPlaceOfUnloading = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlaceOfUnloadingUnLocode = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfUnloadingLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfUnloadingCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtPlaceOfUnloadingLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bePlaceOfUnloadingCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.bePlaceOfUnLoadingUnLocode = new DevExpress.XtraEditors.ButtonEdit();
            this.grpPlaceOfDelivery = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel90 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlaceOfDeliveryUnLocode = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfDeliveryLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfDeliveryCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtPlaceOfDeliveryLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bePlaceOfDeliveryCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.bePlaceOfDeliveryUnLocode = new DevExpress.XtraEditors.ButtonEdit();
            this.pnlAdditionalSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.groupActiveBorder = new System.Windows.Forms.GroupBox();
            this.pnlRoutingCountriesPlaceHolder = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAcceptedLrn = new DevExpress.XtraEditors.LabelControl();
            this.txtAcceptedLrn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceUcr.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentationStatus.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteActualDepartureDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteActualDepartureDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedDepartureDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedDepartureDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedArrivalDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedArrivalDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTypeOfIdentification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrIdentification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beNationality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModeOfTransport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTypeOfMeansOfTransport.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportReference.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfFirstEntry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecificCircumstanceIndicator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReentryIndicator.Properties)).BeginInit();
            this.grpPlaceOfAcceptance.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfAcceptanceLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceUnLocode.Properties)).BeginInit();
            this.grpPlaceOfLoading.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfLoadingCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfLoadingLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfLoadingUnLocode.Properties)).BeginInit();
            this.grpPlaceOfUnloading.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfUnloadingLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfUnloadingCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfUnLoadingUnLocode.Properties)).BeginInit();
            this.grpPlaceOfDelivery.SuspendLayout();
            this.tableLayoutPanel90.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfDeliveryLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryUnLocode.Properties)).BeginInit();
            this.groupActiveBorder.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptedLrn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTraderReference, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtReferenceUcr, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(462, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(473, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTraderReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTraderReference.Location = new System.Drawing.Point(3, 7);
            this.lblTraderReference.Name = "lblTraderReference";
            this.lblTraderReference.Size = new System.Drawing.Size(114, 13);
            this.lblTraderReference.TabIndex = 0;
            this.lblTraderReference.Tag = "Reference/UCR";
            this.lblTraderReference.Text = "Reference/UCR";
            // 
            // txtReferenceUcr
            // 
            this.txtReferenceUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReferenceUcr.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtReferenceUcr.Location = new System.Drawing.Point(123, 3);
            this.txtReferenceUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReferenceUcr.Name = "txtReferenceUcr";
            this.txtReferenceUcr.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtReferenceUcr.Properties.Mask.IgnoreMaskBlank = false;
            this.txtReferenceUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReferenceUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtReferenceUcr.SelectAllOnEnter = true;
            this.txtReferenceUcr.ShowPlaceHolders = false;
            this.txtReferenceUcr.Size = new System.Drawing.Size(347, 20);
            this.txtReferenceUcr.TabIndex = 1;
            this.txtReferenceUcr.TextBehavior.CueBannerText = null;
            this.txtReferenceUcr.TextBehavior.SelectAllOnEnter = true;
            this.txtReferenceUcr.UseMaskAsDisplayFormat = false;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.lblPartyId1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblPartyName1, 1, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(119, 37);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(318, 18);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // lblPartyId1
            // 
            this.lblPartyId1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyId1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyId1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPartyId1.Location = new System.Drawing.Point(3, 4);
            this.lblPartyId1.Name = "lblPartyId1";
            this.lblPartyId1.Size = new System.Drawing.Size(143, 11);
            this.lblPartyId1.TabIndex = 0;
            this.lblPartyId1.Text = "ID";
            // 
            // lblPartyName1
            // 
            this.lblPartyName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyName1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyName1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPartyName1.Location = new System.Drawing.Point(152, 4);
            this.lblPartyName1.Name = "lblPartyName1";
            this.lblPartyName1.Size = new System.Drawing.Size(163, 11);
            this.lblPartyName1.TabIndex = 1;
            this.lblPartyName1.Text = "Name";
            // 
            // edcConsignor
            // 
            this.edcConsignor.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignor.CollapsedHeight = 27;
            this.edcConsignor.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcConsignor.ExpandedHeight = 113;
            this.edcConsignor.Location = new System.Drawing.Point(31, 52);
            this.edcConsignor.Margin = new System.Windows.Forms.Padding(4);
            this.edcConsignor.Name = "edcConsignor";
            this.edcConsignor.Size = new System.Drawing.Size(453, 27);
            this.edcConsignor.TabIndex = 3;
            this.edcConsignor.Tag = "3/1";
            // 
            // edcConsignee
            // 
            this.edcConsignee.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignee.CollapsedHeight = 27;
            this.edcConsignee.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcConsignee.ExpandedHeight = 113;
            this.edcConsignee.Location = new System.Drawing.Point(31, 79);
            this.edcConsignee.Margin = new System.Windows.Forms.Padding(4);
            this.edcConsignee.Name = "edcConsignee";
            this.edcConsignee.Size = new System.Drawing.Size(453, 27);
            this.edcConsignee.TabIndex = 4;
            this.edcConsignee.Tag = "3/1";
            // 
            // edcDeclarent
            // 
            this.edcDeclarent.BackColor = System.Drawing.Color.Transparent;
            this.edcDeclarent.CollapsedHeight = 27;
            this.edcDeclarent.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcDeclarent.ExpandedHeight = 113;
            this.edcDeclarent.Location = new System.Drawing.Point(31, 106);
            this.edcDeclarent.Margin = new System.Windows.Forms.Padding(4);
            this.edcDeclarent.Name = "edcDeclarent";
            this.edcDeclarent.Size = new System.Drawing.Size(453, 27);
            this.edcDeclarent.TabIndex = 5;
            this.edcDeclarent.Tag = "3/1";
            // 
            // edcRepresentative
            // 
            this.edcRepresentative.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.edcRepresentative.BackColor = System.Drawing.Color.Transparent;
            this.edcRepresentative.CollapsedHeight = 27;
            this.edcRepresentative.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcRepresentative.ExpandedHeight = 113;
            this.edcRepresentative.Location = new System.Drawing.Point(487, 106);
            this.edcRepresentative.Margin = new System.Windows.Forms.Padding(4);
            this.edcRepresentative.Name = "edcRepresentative";
            this.edcRepresentative.Size = new System.Drawing.Size(454, 27);
            this.edcRepresentative.TabIndex = 7;
            this.edcRepresentative.Tag = "3/1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(585, 37);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(310, 18);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(124, 11);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "ID";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(133, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(174, 12);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Name";
            // 
            // edcCarrier
            // 
            this.edcCarrier.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.edcCarrier.BackColor = System.Drawing.Color.Transparent;
            this.edcCarrier.CollapsedHeight = 27;
            this.edcCarrier.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcCarrier.ExpandedHeight = 113;
            this.edcCarrier.Location = new System.Drawing.Point(487, 52);
            this.edcCarrier.Margin = new System.Windows.Forms.Padding(4);
            this.edcCarrier.Name = "edcCarrier";
            this.edcCarrier.Size = new System.Drawing.Size(454, 28);
            this.edcCarrier.TabIndex = 6;
            this.edcCarrier.Tag = "3/1";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel4.Controls.Add(this.lblRepresentationStatus, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cboRepresentationStatus, 1, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(462, 132);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(187, 27);
            this.tableLayoutPanel4.TabIndex = 8;
            // 
            // lblRepresentationStatus
            // 
            this.lblRepresentationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRepresentationStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRepresentationStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRepresentationStatus.Location = new System.Drawing.Point(3, 7);
            this.lblRepresentationStatus.Name = "lblRepresentationStatus";
            this.lblRepresentationStatus.Size = new System.Drawing.Size(114, 13);
            this.lblRepresentationStatus.TabIndex = 0;
            this.lblRepresentationStatus.Text = "Representation status";
            // 
            // cboRepresentationStatus
            // 
            this.cboRepresentationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRepresentationStatus.EditValue = "";
            this.cboRepresentationStatus.Location = new System.Drawing.Point(123, 3);
            this.cboRepresentationStatus.Name = "cboRepresentationStatus";
            this.cboRepresentationStatus.Properties.ActionButtonIndex = 1;
            this.cboRepresentationStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboRepresentationStatus.Size = new System.Drawing.Size(61, 20);
            this.cboRepresentationStatus.TabIndex = 1;
            this.cboRepresentationStatus.Tag = "Representation Status";
            this.cboRepresentationStatus.SelectedValueChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboRepresentationStatus.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboRepresentationStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboRepresentationStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboRepresentationStatus.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;

            this.tableLayoutPanel3.ColumnCount = 9;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 179F));
            this.tableLayoutPanel3.Controls.Add(this.dteActualDepartureDateTime, 8, 1);
            this.tableLayoutPanel3.Controls.Add(this.dteEstimatedDepartureDateTime, 8, 2);
            this.tableLayoutPanel3.Controls.Add(this.dteEstimatedArrivalDateTime, 8, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblEstimatedArrival, 7, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblTypeofId, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.cboTypeOfIdentification, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblIdNr, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtNrIdentification, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblActualDeparture, 7, 1);
            this.tableLayoutPanel3.Controls.Add(this.beNationality, 6, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblEstimatedDeparture, 7, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblModeOfTransport, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cboModeOfTransport, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 8, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblTypeofMeansTrans, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblNationality, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.beTypeOfMeansOfTransport, 3, 2);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 12);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(927, 96);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // dteActualDepartureDateTime
            // 
            this.dteActualDepartureDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteActualDepartureDateTime.EditValue = null;
            this.dteActualDepartureDateTime.Location = new System.Drawing.Point(751, 19);
            this.dteActualDepartureDateTime.Name = "dteActualDepartureDateTime";
            this.dteActualDepartureDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.dteActualDepartureDateTime.Properties.DisplayFormat.FormatString = "g";
            this.dteActualDepartureDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteActualDepartureDateTime.Properties.EditFormat.FormatString = "g";
            this.dteActualDepartureDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteActualDepartureDateTime.Properties.Mask.EditMask = "g";
            this.dteActualDepartureDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteActualDepartureDateTime.Size = new System.Drawing.Size(173, 20);
            this.dteActualDepartureDateTime.TabIndex = 11;
            this.dteActualDepartureDateTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.dteActualDepartureDateTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // dteEstimatedDepartureDateTime
            // 
            this.dteEstimatedDepartureDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteEstimatedDepartureDateTime.EditValue = null;
            this.dteEstimatedDepartureDateTime.Location = new System.Drawing.Point(751, 46);
            this.dteEstimatedDepartureDateTime.Name = "dteEstimatedDepartureDateTime";
            this.dteEstimatedDepartureDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.dteEstimatedDepartureDateTime.Properties.DisplayFormat.FormatString = "g";
            this.dteEstimatedDepartureDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEstimatedDepartureDateTime.Properties.EditFormat.FormatString = "g";
            this.dteEstimatedDepartureDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEstimatedDepartureDateTime.Properties.Mask.EditMask = "g";
            this.dteEstimatedDepartureDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEstimatedDepartureDateTime.Size = new System.Drawing.Size(173, 20);
            this.dteEstimatedDepartureDateTime.TabIndex = 13;
            this.dteEstimatedDepartureDateTime.Tag = "";
            this.dteEstimatedDepartureDateTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.dteEstimatedDepartureDateTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // dteEstimatedArrivalDateTime
            // 
            this.dteEstimatedArrivalDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteEstimatedArrivalDateTime.EditValue = null;
            this.dteEstimatedArrivalDateTime.Location = new System.Drawing.Point(751, 73);
            this.dteEstimatedArrivalDateTime.Name = "dteEstimatedArrivalDateTime";
            this.dteEstimatedArrivalDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.dteEstimatedArrivalDateTime.Properties.DisplayFormat.FormatString = "g";
            this.dteEstimatedArrivalDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEstimatedArrivalDateTime.Properties.EditFormat.FormatString = "g";
            this.dteEstimatedArrivalDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEstimatedArrivalDateTime.Properties.Mask.EditMask = "g";
            this.dteEstimatedArrivalDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEstimatedArrivalDateTime.Size = new System.Drawing.Size(173, 20);
            this.dteEstimatedArrivalDateTime.TabIndex = 15;
            this.dteEstimatedArrivalDateTime.Tag = "";
            this.dteEstimatedArrivalDateTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.dteEstimatedArrivalDateTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // lblEstimatedArrival
            // 
            this.lblEstimatedArrival.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstimatedArrival.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEstimatedArrival.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEstimatedArrival.Location = new System.Drawing.Point(641, 77);
            this.lblEstimatedArrival.Name = "lblEstimatedArrival";
            this.lblEstimatedArrival.Size = new System.Drawing.Size(104, 13);
            this.lblEstimatedArrival.TabIndex = 14;
            this.lblEstimatedArrival.Text = "Estimated Arrival";
            // 
            // lblTypeofId
            // 
            this.lblTypeofId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypeofId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTypeofId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTypeofId.Location = new System.Drawing.Point(186, 23);
            this.lblTypeofId.Name = "lblTypeofId";
            this.lblTypeofId.Size = new System.Drawing.Size(53, 13);
            this.lblTypeofId.TabIndex = 2;
            this.lblTypeofId.Text = "Type of ID";
            // 
            // cboTypeOfIdentification
            // 
            this.cboTypeOfIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTypeOfIdentification.EditValue = "";
            this.cboTypeOfIdentification.Location = new System.Drawing.Point(245, 19);
            this.cboTypeOfIdentification.Name = "cboTypeOfIdentification";
            this.cboTypeOfIdentification.Properties.ActionButtonIndex = 1;
            this.cboTypeOfIdentification.Properties.Appearance.Options.UseTextOptions = true;
            this.cboTypeOfIdentification.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboTypeOfIdentification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboTypeOfIdentification.Properties.PopupFormMinSize = new System.Drawing.Size(250, 50);
            this.cboTypeOfIdentification.Properties.PopupFormSize = new System.Drawing.Size(250, 50);
            this.cboTypeOfIdentification.Size = new System.Drawing.Size(118, 20);
            this.cboTypeOfIdentification.TabIndex = 3;
            this.cboTypeOfIdentification.Tag = "Type of Identification";
            this.cboTypeOfIdentification.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboTypeOfIdentification.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTypeOfIdentification.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTypeOfIdentification.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTypeOfIdentification.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblIdNr
            // 
            this.lblIdNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIdNr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblIdNr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblIdNr.Location = new System.Drawing.Point(369, 23);
            this.lblIdNr.Name = "lblIdNr";
            this.lblIdNr.Size = new System.Drawing.Size(36, 13);
            this.lblIdNr.TabIndex = 16;
            this.lblIdNr.Text = "ID nr.";
            // 
            // txtNrIdentification
            // 
            this.txtNrIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtNrIdentification, 2);
            this.txtNrIdentification.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtNrIdentification.Location = new System.Drawing.Point(411, 19);
            this.txtNrIdentification.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNrIdentification.Name = "txtNrIdentification";
            this.txtNrIdentification.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtNrIdentification.Properties.Mask.IgnoreMaskBlank = false;
            this.txtNrIdentification.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNrIdentification.Properties.Mask.ShowPlaceHolders = false;
            this.txtNrIdentification.SelectAllOnEnter = true;
            this.txtNrIdentification.ShowPlaceHolders = false;
            this.txtNrIdentification.Size = new System.Drawing.Size(224, 20);
            this.txtNrIdentification.TabIndex = 4;
            this.txtNrIdentification.TextBehavior.CueBannerText = null;
            this.txtNrIdentification.TextBehavior.SelectAllOnEnter = true;
            this.txtNrIdentification.UseMaskAsDisplayFormat = false;
            // 
            // lblActualDeparture
            // 
            this.lblActualDeparture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActualDeparture.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblActualDeparture.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblActualDeparture.Location = new System.Drawing.Point(641, 23);
            this.lblActualDeparture.Name = "lblActualDeparture";
            this.lblActualDeparture.Size = new System.Drawing.Size(104, 13);
            this.lblActualDeparture.TabIndex = 10;
            this.lblActualDeparture.Text = "Actual departure";
            // 
            // beNationality
            // 
            this.beNationality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beNationality.Location = new System.Drawing.Point(574, 46);
            this.beNationality.Name = "beNationality";
            this.beNationality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beNationality.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beNationality.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beNationality.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beNationality.Properties.Mask.ShowPlaceHolders = false;
            this.beNationality.Size = new System.Drawing.Size(61, 20);
            this.beNationality.TabIndex = 8;
            this.beNationality.Tag = "Nationality";
            // 
            // lblEstimatedDeparture
            // 
            this.lblEstimatedDeparture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstimatedDeparture.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEstimatedDeparture.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEstimatedDeparture.Location = new System.Drawing.Point(641, 50);
            this.lblEstimatedDeparture.Name = "lblEstimatedDeparture";
            this.lblEstimatedDeparture.Size = new System.Drawing.Size(104, 13);
            this.lblEstimatedDeparture.TabIndex = 12;
            this.lblEstimatedDeparture.Text = "Estimated departure";
            // 
            // lblModeOfTransport
            // 
            this.lblModeOfTransport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModeOfTransport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblModeOfTransport.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblModeOfTransport.Location = new System.Drawing.Point(3, 23);
            this.lblModeOfTransport.Name = "lblModeOfTransport";
            this.lblModeOfTransport.Size = new System.Drawing.Size(107, 13);
            this.lblModeOfTransport.TabIndex = 0;
            this.lblModeOfTransport.Text = "Mode of transport";
            // 
            // cboModeOfTransport
            // 
            this.cboModeOfTransport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboModeOfTransport.EditValue = "";
            this.cboModeOfTransport.Location = new System.Drawing.Point(116, 19);
            this.cboModeOfTransport.Name = "cboModeOfTransport";
            this.cboModeOfTransport.Properties.ActionButtonIndex = 1;
            this.cboModeOfTransport.Properties.Appearance.Options.UseTextOptions = true;
            this.cboModeOfTransport.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboModeOfTransport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboModeOfTransport.Size = new System.Drawing.Size(64, 20);
            this.cboModeOfTransport.TabIndex = 1;
            this.cboModeOfTransport.Tag = "Transport Mode";
            this.cboModeOfTransport.SelectedValueChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboModeOfTransport.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboModeOfTransport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboModeOfTransport.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboModeOfTransport.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Location = new System.Drawing.Point(804, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 13);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Date and time";
            // 
            // lblTypeofMeansTrans
            // 
            this.lblTypeofMeansTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypeofMeansTrans.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTypeofMeansTrans.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel3.SetColumnSpan(this.lblTypeofMeansTrans, 2);
            this.lblTypeofMeansTrans.Location = new System.Drawing.Point(116, 50);
            this.lblTypeofMeansTrans.Name = "lblTypeofMeansTrans";
            this.lblTypeofMeansTrans.Size = new System.Drawing.Size(123, 13);
            this.lblTypeofMeansTrans.TabIndex = 5;
            this.lblTypeofMeansTrans.Text = "Type of means of trpt";
            // 
            // lblNationality
            // 
            this.lblNationality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNationality.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNationality.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel3.SetColumnSpan(this.lblNationality, 2);
            this.lblNationality.Location = new System.Drawing.Point(369, 50);
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Size = new System.Drawing.Size(199, 13);
            this.lblNationality.TabIndex = 7;
            this.lblNationality.Text = "Nationality";
            // 
            // beTypeOfMeansOfTransport
            // 
            this.beTypeOfMeansOfTransport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beTypeOfMeansOfTransport.Location = new System.Drawing.Point(245, 46);
            this.beTypeOfMeansOfTransport.Name = "beTypeOfMeansOfTransport";
            this.beTypeOfMeansOfTransport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beTypeOfMeansOfTransport.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beTypeOfMeansOfTransport.Properties.Mask.EditMask = "[A-Z0-9]{0,4}";
            this.beTypeOfMeansOfTransport.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTypeOfMeansOfTransport.Properties.Mask.ShowPlaceHolders = false;
            this.beTypeOfMeansOfTransport.Size = new System.Drawing.Size(118, 20);
            this.beTypeOfMeansOfTransport.TabIndex = 6;
            this.beTypeOfMeansOfTransport.Tag = "Nationality";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 214F));
            this.tableLayoutPanel5.Controls.Add(this.lblTransportDocument, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cboTransportDocumentType, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblReference, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.txtTransportReference, 3, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(11, 309);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(456, 29);
            this.tableLayoutPanel5.TabIndex = 10;
            // 
            // lblTransportDocument
            // 
            this.lblTransportDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTransportDocument.Location = new System.Drawing.Point(3, 8);
            this.lblTransportDocument.Name = "lblTransportDocument";
            this.lblTransportDocument.Size = new System.Drawing.Size(107, 13);
            this.lblTransportDocument.TabIndex = 0;
            this.lblTransportDocument.Text = "Transport doc type";
            // 
            // cboTransportDocumentType
            // 
            this.cboTransportDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTransportDocumentType.EditValue = "";
            this.cboTransportDocumentType.Location = new System.Drawing.Point(116, 4);
            this.cboTransportDocumentType.Name = "cboTransportDocumentType";
            this.cboTransportDocumentType.Properties.ActionButtonIndex = 1;
            this.cboTransportDocumentType.Properties.Appearance.Options.UseTextOptions = true;
            this.cboTransportDocumentType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboTransportDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboTransportDocumentType.Properties.PopupFormMinSize = new System.Drawing.Size(250, 50);
            this.cboTransportDocumentType.Properties.PopupFormSize = new System.Drawing.Size(250, 50);
            this.cboTransportDocumentType.Size = new System.Drawing.Size(64, 20);
            this.cboTransportDocumentType.TabIndex = 1;
            this.cboTransportDocumentType.Tag = "Transport Document Type ";
            this.cboTransportDocumentType.SelectedValueChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboTransportDocumentType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTransportDocumentType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportDocumentType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTransportDocumentType.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblReference
            // 
            this.lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblReference.Location = new System.Drawing.Point(186, 8);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(53, 13);
            this.lblReference.TabIndex = 2;
            this.lblReference.Text = "Reference";
            // 
            // txtTransportReference
            // 
            this.txtTransportReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportReference.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_`#€¢&%\\*;<>\\\\]{0,70}";
            this.txtTransportReference.Location = new System.Drawing.Point(245, 4);
            this.txtTransportReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportReference.Name = "txtTransportReference";
            this.txtTransportReference.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_`#€¢&%\\*;<>\\\\]{0,70}";
            this.txtTransportReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTransportReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportReference.SelectAllOnEnter = true;
            this.txtTransportReference.ShowPlaceHolders = false;
            this.txtTransportReference.Size = new System.Drawing.Size(208, 20);
            this.txtTransportReference.TabIndex = 3;
            this.txtTransportReference.TextBehavior.CueBannerText = null;
            this.txtTransportReference.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportReference.UseMaskAsDisplayFormat = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel6.Controls.Add(this.beCustomsOfficeOfFirstEntry, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblSpecificCircumstances, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.cboSpecificCircumstanceIndicator, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblReentryIndicator, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.lbltrptchanges, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.cboTransportChargesMethodOfPayment, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.cboReentryIndicator, 4, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblCustomsOffice, 0, 2);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(11, 492);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(369, 80);
            this.tableLayoutPanel6.TabIndex = 15;
            // 
            // beCustomsOfficeOfFirstEntry
            // 
            this.beCustomsOfficeOfFirstEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel6.SetColumnSpan(this.beCustomsOfficeOfFirstEntry, 2);
            this.beCustomsOfficeOfFirstEntry.Location = new System.Drawing.Point(254, 56);
            this.beCustomsOfficeOfFirstEntry.Name = "beCustomsOfficeOfFirstEntry";
            this.beCustomsOfficeOfFirstEntry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCustomsOfficeOfFirstEntry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beCustomsOfficeOfFirstEntry.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            this.beCustomsOfficeOfFirstEntry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCustomsOfficeOfFirstEntry.Properties.Mask.ShowPlaceHolders = false;
            this.beCustomsOfficeOfFirstEntry.Size = new System.Drawing.Size(112, 20);
            this.beCustomsOfficeOfFirstEntry.TabIndex = 7;
            this.beCustomsOfficeOfFirstEntry.Tag = "";
            // 
            // lblSpecificCircumstances
            // 
            this.lblSpecificCircumstances.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpecificCircumstances.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSpecificCircumstances.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSpecificCircumstances.Location = new System.Drawing.Point(3, 33);
            this.lblSpecificCircumstances.Name = "lblSpecificCircumstances";
            this.lblSpecificCircumstances.Size = new System.Drawing.Size(107, 13);
            this.lblSpecificCircumstances.TabIndex = 2;
            this.lblSpecificCircumstances.Text = "Specific circumstances";
            // 
            // cboSpecificCircumstanceIndicator
            // 
            this.cboSpecificCircumstanceIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSpecificCircumstanceIndicator.EditValue = "";
            this.cboSpecificCircumstanceIndicator.Location = new System.Drawing.Point(116, 30);
            this.cboSpecificCircumstanceIndicator.Name = "cboSpecificCircumstanceIndicator";
            this.cboSpecificCircumstanceIndicator.Properties.ActionButtonIndex = 1;
            this.cboSpecificCircumstanceIndicator.Properties.Appearance.Options.UseTextOptions = true;
            this.cboSpecificCircumstanceIndicator.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboSpecificCircumstanceIndicator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboSpecificCircumstanceIndicator.Properties.PopupFormMinSize = new System.Drawing.Size(250, 50);
            this.cboSpecificCircumstanceIndicator.Properties.PopupFormSize = new System.Drawing.Size(250, 50);
            this.cboSpecificCircumstanceIndicator.Size = new System.Drawing.Size(64, 20);
            this.cboSpecificCircumstanceIndicator.TabIndex = 3;
            this.cboSpecificCircumstanceIndicator.Tag = "";
            this.cboSpecificCircumstanceIndicator.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboSpecificCircumstanceIndicator.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboSpecificCircumstanceIndicator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboSpecificCircumstanceIndicator.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboSpecificCircumstanceIndicator.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblReentryIndicator
            // 
            this.lblReentryIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReentryIndicator.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReentryIndicator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel6.SetColumnSpan(this.lblReentryIndicator, 2);
            this.lblReentryIndicator.Location = new System.Drawing.Point(186, 33);
            this.lblReentryIndicator.Name = "lblReentryIndicator";
            this.lblReentryIndicator.Size = new System.Drawing.Size(115, 13);
            this.lblReentryIndicator.TabIndex = 4;
            this.lblReentryIndicator.Text = "Re-entry indicator";
            // 
            // lbltrptchanges
            // 
            this.lbltrptchanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbltrptchanges.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbltrptchanges.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel6.SetColumnSpan(this.lbltrptchanges, 3);
            this.lbltrptchanges.Location = new System.Drawing.Point(116, 7);
            this.lbltrptchanges.Name = "lbltrptchanges";
            this.lbltrptchanges.Size = new System.Drawing.Size(185, 13);
            this.lbltrptchanges.TabIndex = 0;
            this.lbltrptchanges.Text = "Trpt chgs method of payment";
            // 
            // cboTransportChargesMethodOfPayment
            // 
            this.cboTransportChargesMethodOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTransportChargesMethodOfPayment.EditValue = "";
            this.cboTransportChargesMethodOfPayment.Location = new System.Drawing.Point(307, 3);
            this.cboTransportChargesMethodOfPayment.Name = "cboTransportChargesMethodOfPayment";
            this.cboTransportChargesMethodOfPayment.Properties.ActionButtonIndex = 1;
            this.cboTransportChargesMethodOfPayment.Properties.Appearance.Options.UseTextOptions = true;
            this.cboTransportChargesMethodOfPayment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboTransportChargesMethodOfPayment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboTransportChargesMethodOfPayment.Size = new System.Drawing.Size(59, 20);
            this.cboTransportChargesMethodOfPayment.TabIndex = 1;
            this.cboTransportChargesMethodOfPayment.Tag = "Transport Charges Method Of Payment";
            this.cboTransportChargesMethodOfPayment.SelectedValueChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboTransportChargesMethodOfPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTransportChargesMethodOfPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportChargesMethodOfPayment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTransportChargesMethodOfPayment.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // cboReentryIndicator
            // 
            this.cboReentryIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboReentryIndicator.EditValue = "";
            this.cboReentryIndicator.Location = new System.Drawing.Point(307, 30);
            this.cboReentryIndicator.Name = "cboReentryIndicator";
            this.cboReentryIndicator.Properties.ActionButtonIndex = 1;
            this.cboReentryIndicator.Properties.Appearance.Options.UseTextOptions = true;
            this.cboReentryIndicator.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboReentryIndicator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboReentryIndicator.Properties.DropDownRows = 2;
            this.cboReentryIndicator.Size = new System.Drawing.Size(59, 20);
            this.cboReentryIndicator.TabIndex = 5;
            this.cboReentryIndicator.Tag = "";
            this.cboReentryIndicator.SelectedValueChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboReentryIndicator.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboReentryIndicator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboReentryIndicator.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboReentryIndicator.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblCustomsOffice
            // 
            this.lblCustomsOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomsOffice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomsOffice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel6.SetColumnSpan(this.lblCustomsOffice, 3);
            this.lblCustomsOffice.Location = new System.Drawing.Point(3, 59);
            this.lblCustomsOffice.Name = "lblCustomsOffice";
            this.lblCustomsOffice.Size = new System.Drawing.Size(245, 13);
            this.lblCustomsOffice.TabIndex = 6;
            this.lblCustomsOffice.Text = "Customs office of 1st entry";
            // 
            // grpPlaceOfAcceptance
            // 
            this.grpPlaceOfAcceptance.Controls.Add(this.tableLayoutPanel8);
            this.grpPlaceOfAcceptance.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.grpPlaceOfAcceptance.Location = new System.Drawing.Point(8, 338);
            this.grpPlaceOfAcceptance.Name = "grpPlaceOfAcceptance";
            this.grpPlaceOfAcceptance.Size = new System.Drawing.Size(375, 73);
            this.grpPlaceOfAcceptance.TabIndex = 11;
            this.grpPlaceOfAcceptance.TabStop = false;
            this.grpPlaceOfAcceptance.Text = "Place of acceptance";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel8.Controls.Add(this.lblPlaceOfAcceptanceUnLocode, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lblPlaceOfAcceptanceLocation, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblPlaceOfAcceptanceCountry, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.txtPlaceOfAcceptanceLocation, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.bePlaceOfAcceptanceCountry, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.bePlaceOfAcceptanceUnLocode, 1, 1);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(369, 54);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // lblPlaceOfAcceptanceUnLocode
            // 
            this.lblPlaceOfAcceptanceUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfAcceptanceUnLocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfAcceptanceUnLocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfAcceptanceUnLocode.Location = new System.Drawing.Point(3, 34);
            this.lblPlaceOfAcceptanceUnLocode.Name = "lblPlaceOfAcceptanceUnLocode";
            this.lblPlaceOfAcceptanceUnLocode.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfAcceptanceUnLocode.TabIndex = 2;
            this.lblPlaceOfAcceptanceUnLocode.Text = "UNLocode";
            // 
            // lblPlaceOfAcceptanceLocation
            // 
            this.lblPlaceOfAcceptanceLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfAcceptanceLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfAcceptanceLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfAcceptanceLocation.Location = new System.Drawing.Point(3, 7);
            this.lblPlaceOfAcceptanceLocation.Name = "lblPlaceOfAcceptanceLocation";
            this.lblPlaceOfAcceptanceLocation.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfAcceptanceLocation.TabIndex = 0;
            this.lblPlaceOfAcceptanceLocation.Text = "Location";
            // 
            // lblPlaceOfAcceptanceCountry
            // 
            this.lblPlaceOfAcceptanceCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfAcceptanceCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfAcceptanceCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfAcceptanceCountry.Location = new System.Drawing.Point(186, 34);
            this.lblPlaceOfAcceptanceCountry.Name = "lblPlaceOfAcceptanceCountry";
            this.lblPlaceOfAcceptanceCountry.Size = new System.Drawing.Size(115, 13);
            this.lblPlaceOfAcceptanceCountry.TabIndex = 4;
            this.lblPlaceOfAcceptanceCountry.Text = "Country";
            // 
            // txtPlaceOfAcceptanceLocation
            // 
            this.txtPlaceOfAcceptanceLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel8.SetColumnSpan(this.txtPlaceOfAcceptanceLocation, 3);
            this.txtPlaceOfAcceptanceLocation.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfAcceptanceLocation.Location = new System.Drawing.Point(116, 4);
            this.txtPlaceOfAcceptanceLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfAcceptanceLocation.Name = "txtPlaceOfAcceptanceLocation";
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfAcceptanceLocation.SelectAllOnEnter = true;
            this.txtPlaceOfAcceptanceLocation.ShowPlaceHolders = false;
            this.txtPlaceOfAcceptanceLocation.Size = new System.Drawing.Size(250, 20);
            this.txtPlaceOfAcceptanceLocation.TabIndex = 1;
            this.txtPlaceOfAcceptanceLocation.Tag = "7/9";
            this.txtPlaceOfAcceptanceLocation.TextBehavior.CueBannerText = null;
            this.txtPlaceOfAcceptanceLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfAcceptanceLocation.UseMaskAsDisplayFormat = false;
            // 
            // bePlaceOfAcceptanceCountry
            // 
            this.bePlaceOfAcceptanceCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfAcceptanceCountry.Location = new System.Drawing.Point(307, 31);
            this.bePlaceOfAcceptanceCountry.Name = "bePlaceOfAcceptanceCountry";
            this.bePlaceOfAcceptanceCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfAcceptanceCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.bePlaceOfAcceptanceCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfAcceptanceCountry.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfAcceptanceCountry.Size = new System.Drawing.Size(59, 20);
            this.bePlaceOfAcceptanceCountry.TabIndex = 5;
            this.bePlaceOfAcceptanceCountry.Tag = "";
            // 
            // bePlaceOfAcceptanceUnLocode
            // 
            this.bePlaceOfAcceptanceUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfAcceptanceUnLocode.Location = new System.Drawing.Point(116, 31);
            this.bePlaceOfAcceptanceUnLocode.Name = "bePlaceOfAcceptanceUnLocode";
            this.bePlaceOfAcceptanceUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfAcceptanceUnLocode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,17}";
            this.bePlaceOfAcceptanceUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfAcceptanceUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfAcceptanceUnLocode.Size = new System.Drawing.Size(64, 20);
            this.bePlaceOfAcceptanceUnLocode.TabIndex = 3;
            this.bePlaceOfAcceptanceUnLocode.Tag = "";
            // 
            // grpPlaceOfLoading
            // 
            this.grpPlaceOfLoading.Controls.Add(this.tableLayoutPanel11);
            this.grpPlaceOfLoading.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.grpPlaceOfLoading.Location = new System.Drawing.Point(8, 413);
            this.grpPlaceOfLoading.Name = "grpPlaceOfLoading";
            this.grpPlaceOfLoading.Size = new System.Drawing.Size(375, 73);
            this.grpPlaceOfLoading.TabIndex = 13;
            this.grpPlaceOfLoading.TabStop = false;
            this.grpPlaceOfLoading.Text = "Place of loading";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 4;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel11.Controls.Add(this.lblPlaceOfLoadingUnLocode, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblPlaceOfLoadingLocation, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.bePlaceOfLoadingCountry, 3, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblPlaceOfLoadingCountry, 2, 1);
            this.tableLayoutPanel11.Controls.Add(this.txtPlaceOfLoadingLocation, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.bePlaceOfLoadingUnLocode, 1, 1);
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(369, 54);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // lblPlaceOfLoadingUnLocode
            // 
            this.lblPlaceOfLoadingUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfLoadingUnLocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfLoadingUnLocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfLoadingUnLocode.Location = new System.Drawing.Point(3, 34);
            this.lblPlaceOfLoadingUnLocode.Name = "lblPlaceOfLoadingUnLocode";
            this.lblPlaceOfLoadingUnLocode.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfLoadingUnLocode.TabIndex = 2;
            this.lblPlaceOfLoadingUnLocode.Text = "UNLocode";
            // 
            // lblPlaceOfLoadingLocation
            // 
            this.lblPlaceOfLoadingLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfLoadingLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfLoadingLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfLoadingLocation.Location = new System.Drawing.Point(3, 7);
            this.lblPlaceOfLoadingLocation.Name = "lblPlaceOfLoadingLocation";
            this.lblPlaceOfLoadingLocation.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfLoadingLocation.TabIndex = 0;
            this.lblPlaceOfLoadingLocation.Text = "Location";
            // 
            // bePlaceOfLoadingCountry
            // 
            this.bePlaceOfLoadingCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfLoadingCountry.Location = new System.Drawing.Point(307, 31);
            this.bePlaceOfLoadingCountry.Name = "bePlaceOfLoadingCountry";
            this.bePlaceOfLoadingCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfLoadingCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.bePlaceOfLoadingCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfLoadingCountry.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfLoadingCountry.Size = new System.Drawing.Size(59, 20);
            this.bePlaceOfLoadingCountry.TabIndex = 5;
            this.bePlaceOfLoadingCountry.Tag = "";
            // 
            // lblPlaceOfLoadingCountry
            // 
            this.lblPlaceOfLoadingCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfLoadingCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfLoadingCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfLoadingCountry.Location = new System.Drawing.Point(186, 34);
            this.lblPlaceOfLoadingCountry.Name = "lblPlaceOfLoadingCountry";
            this.lblPlaceOfLoadingCountry.Size = new System.Drawing.Size(115, 13);
            this.lblPlaceOfLoadingCountry.TabIndex = 4;
            this.lblPlaceOfLoadingCountry.Text = "Country";
            // 
            // txtPlaceOfLoadingLocation
            // 
            this.txtPlaceOfLoadingLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel11.SetColumnSpan(this.txtPlaceOfLoadingLocation, 3);
            this.txtPlaceOfLoadingLocation.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfLoadingLocation.Location = new System.Drawing.Point(116, 4);
            this.txtPlaceOfLoadingLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfLoadingLocation.Name = "txtPlaceOfLoadingLocation";
            this.txtPlaceOfLoadingLocation.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfLoadingLocation.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPlaceOfLoadingLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfLoadingLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfLoadingLocation.SelectAllOnEnter = true;
            this.txtPlaceOfLoadingLocation.ShowPlaceHolders = false;
            this.txtPlaceOfLoadingLocation.Size = new System.Drawing.Size(250, 20);
            this.txtPlaceOfLoadingLocation.TabIndex = 1;
            this.txtPlaceOfLoadingLocation.Tag = "7/9";
            this.txtPlaceOfLoadingLocation.TextBehavior.CueBannerText = null;
            this.txtPlaceOfLoadingLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfLoadingLocation.UseMaskAsDisplayFormat = false;
            // 
            // bePlaceOfLoadingUnLocode
            // 
            this.bePlaceOfLoadingUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfLoadingUnLocode.Location = new System.Drawing.Point(116, 31);
            this.bePlaceOfLoadingUnLocode.Name = "bePlaceOfLoadingUnLocode";
            this.bePlaceOfLoadingUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfLoadingUnLocode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,17}";
            this.bePlaceOfLoadingUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfLoadingUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfLoadingUnLocode.Size = new System.Drawing.Size(64, 20);
            this.bePlaceOfLoadingUnLocode.TabIndex = 3;
            this.bePlaceOfLoadingUnLocode.Tag = "";
            // 
            // grpPlaceOfUnloading
            // 
            this.grpPlaceOfUnloading.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.grpPlaceOfUnloading.Controls.Add(this.tableLayoutPanel10);
            this.grpPlaceOfUnloading.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.grpPlaceOfUnloading.Location = new System.Drawing.Point(566, 413);
            this.grpPlaceOfUnloading.Name = "grpPlaceOfUnloading";
            this.grpPlaceOfUnloading.Size = new System.Drawing.Size(375, 73);
            this.grpPlaceOfUnloading.TabIndex = 14;
            this.grpPlaceOfUnloading.TabStop = false;
            this.grpPlaceOfUnloading.Text = "Place of unloading";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel10.Controls.Add(this.lblPlaceOfUnloadingUnLocode, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.lblPlaceOfUnloadingLocation, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.lblPlaceOfUnloadingCountry, 2, 1);
            this.tableLayoutPanel10.Controls.Add(this.txtPlaceOfUnloadingLocation, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.bePlaceOfUnloadingCountry, 3, 1);
            this.tableLayoutPanel10.Controls.Add(this.bePlaceOfUnLoadingUnLocode, 1, 1);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(369, 54);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // lblPlaceOfUnloadingUnLocode
            // 
            this.lblPlaceOfUnloadingUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfUnloadingUnLocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfUnloadingUnLocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfUnloadingUnLocode.Location = new System.Drawing.Point(3, 34);
            this.lblPlaceOfUnloadingUnLocode.Name = "lblPlaceOfUnloadingUnLocode";
            this.lblPlaceOfUnloadingUnLocode.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfUnloadingUnLocode.TabIndex = 2;
            this.lblPlaceOfUnloadingUnLocode.Text = "UNLocode";
            // 
            // lblPlaceOfUnloadingLocation
            // 
            this.lblPlaceOfUnloadingLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfUnloadingLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfUnloadingLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfUnloadingLocation.Location = new System.Drawing.Point(3, 7);
            this.lblPlaceOfUnloadingLocation.Name = "lblPlaceOfUnloadingLocation";
            this.lblPlaceOfUnloadingLocation.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfUnloadingLocation.TabIndex = 0;
            this.lblPlaceOfUnloadingLocation.Text = "Location";
            // 
            // lblPlaceOfUnloadingCountry
            // 
            this.lblPlaceOfUnloadingCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfUnloadingCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfUnloadingCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfUnloadingCountry.Location = new System.Drawing.Point(186, 34);
            this.lblPlaceOfUnloadingCountry.Name = "lblPlaceOfUnloadingCountry";
            this.lblPlaceOfUnloadingCountry.Size = new System.Drawing.Size(115, 13);
            this.lblPlaceOfUnloadingCountry.TabIndex = 4;
            this.lblPlaceOfUnloadingCountry.Text = "Country";
            // 
            // txtPlaceOfUnloadingLocation
            // 
            this.txtPlaceOfUnloadingLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel10.SetColumnSpan(this.txtPlaceOfUnloadingLocation, 3);
            this.txtPlaceOfUnloadingLocation.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfUnloadingLocation.Location = new System.Drawing.Point(116, 3);
            this.txtPlaceOfUnloadingLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfUnloadingLocation.Name = "txtPlaceOfUnloadingLocation";
            this.txtPlaceOfUnloadingLocation.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfUnloadingLocation.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPlaceOfUnloadingLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfUnloadingLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfUnloadingLocation.SelectAllOnEnter = true;
            this.txtPlaceOfUnloadingLocation.ShowPlaceHolders = false;
            this.txtPlaceOfUnloadingLocation.Size = new System.Drawing.Size(250, 20);
            this.txtPlaceOfUnloadingLocation.TabIndex = 1;
            this.txtPlaceOfUnloadingLocation.Tag = "7/9";
            this.txtPlaceOfUnloadingLocation.TextBehavior.CueBannerText = null;
            this.txtPlaceOfUnloadingLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfUnloadingLocation.UseMaskAsDisplayFormat = false;
            // 
            // bePlaceOfUnloadingCountry
            // 
            this.bePlaceOfUnloadingCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfUnloadingCountry.Location = new System.Drawing.Point(307, 30);
            this.bePlaceOfUnloadingCountry.Name = "bePlaceOfUnloadingCountry";
            this.bePlaceOfUnloadingCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfUnloadingCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.bePlaceOfUnloadingCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfUnloadingCountry.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfUnloadingCountry.Size = new System.Drawing.Size(59, 20);
            this.bePlaceOfUnloadingCountry.TabIndex = 5;
            this.bePlaceOfUnloadingCountry.Tag = "";
            // 
            // bePlaceOfUnLoadingUnLocode
            // 
            this.bePlaceOfUnLoadingUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfUnLoadingUnLocode.Location = new System.Drawing.Point(116, 30);
            this.bePlaceOfUnLoadingUnLocode.Name = "bePlaceOfUnLoadingUnLocode";
            this.bePlaceOfUnLoadingUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfUnLoadingUnLocode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,17}";
            this.bePlaceOfUnLoadingUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfUnLoadingUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfUnLoadingUnLocode.Size = new System.Drawing.Size(64, 20);
            this.bePlaceOfUnLoadingUnLocode.TabIndex = 3;
            this.bePlaceOfUnLoadingUnLocode.Tag = "";
            // 
            // grpPlaceOfDelivery
            // 
            this.grpPlaceOfDelivery.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.grpPlaceOfDelivery.Controls.Add(this.tableLayoutPanel90);
            this.grpPlaceOfDelivery.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.grpPlaceOfDelivery.Location = new System.Drawing.Point(566, 338);
            this.grpPlaceOfDelivery.Name = "grpPlaceOfDelivery";
            this.grpPlaceOfDelivery.Size = new System.Drawing.Size(375, 73);
            this.grpPlaceOfDelivery.TabIndex = 12;
            this.grpPlaceOfDelivery.TabStop = false;
            this.grpPlaceOfDelivery.Text = "Place of delivery";
            // 
            // tableLayoutPanel90
            // 
            this.tableLayoutPanel90.ColumnCount = 4;
            this.tableLayoutPanel90.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel90.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel90.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel90.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel90.Controls.Add(this.lblPlaceOfDeliveryUnLocode, 0, 1);
            this.tableLayoutPanel90.Controls.Add(this.lblPlaceOfDeliveryLocation, 0, 0);
            this.tableLayoutPanel90.Controls.Add(this.lblPlaceOfDeliveryCountry, 2, 1);
            this.tableLayoutPanel90.Controls.Add(this.txtPlaceOfDeliveryLocation, 1, 0);
            this.tableLayoutPanel90.Controls.Add(this.bePlaceOfDeliveryCountry, 3, 1);
            this.tableLayoutPanel90.Controls.Add(this.bePlaceOfDeliveryUnLocode, 1, 1);
            this.tableLayoutPanel90.Dock = DockStyle.Fill;
            this.tableLayoutPanel90.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel90.Name = "tableLayoutPanel90";
            this.tableLayoutPanel90.RowCount = 2;
            this.tableLayoutPanel90.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel90.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel90.Size = new System.Drawing.Size(369, 54);
            this.tableLayoutPanel90.TabIndex = 0;
            // 
            // lblPlaceOfDeliveryUnLocode
            // 
            this.lblPlaceOfDeliveryUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfDeliveryUnLocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfDeliveryUnLocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfDeliveryUnLocode.Location = new System.Drawing.Point(3, 34);
            this.lblPlaceOfDeliveryUnLocode.Name = "lblPlaceOfDeliveryUnLocode";
            this.lblPlaceOfDeliveryUnLocode.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfDeliveryUnLocode.TabIndex = 2;
            this.lblPlaceOfDeliveryUnLocode.Text = "UNLocode";
            // 
            // lblPlaceOfDeliveryLocation
            // 
            this.lblPlaceOfDeliveryLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfDeliveryLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfDeliveryLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfDeliveryLocation.Location = new System.Drawing.Point(3, 7);
            this.lblPlaceOfDeliveryLocation.Name = "lblPlaceOfDeliveryLocation";
            this.lblPlaceOfDeliveryLocation.Size = new System.Drawing.Size(107, 13);
            this.lblPlaceOfDeliveryLocation.TabIndex = 0;
            this.lblPlaceOfDeliveryLocation.Text = "Location";
            // 
            // lblPlaceOfDeliveryCountry
            // 
            this.lblPlaceOfDeliveryCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfDeliveryCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfDeliveryCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfDeliveryCountry.Location = new System.Drawing.Point(186, 34);
            this.lblPlaceOfDeliveryCountry.Name = "lblPlaceOfDeliveryCountry";
            this.lblPlaceOfDeliveryCountry.Size = new System.Drawing.Size(115, 13);
            this.lblPlaceOfDeliveryCountry.TabIndex = 4;
            this.lblPlaceOfDeliveryCountry.Text = "Country";
            // 
            // txtPlaceOfDeliveryLocation
            // 
            this.txtPlaceOfDeliveryLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel90.SetColumnSpan(this.txtPlaceOfDeliveryLocation, 3);
            this.txtPlaceOfDeliveryLocation.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfDeliveryLocation.Location = new System.Drawing.Point(116, 3);
            this.txtPlaceOfDeliveryLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfDeliveryLocation.Name = "txtPlaceOfDeliveryLocation";
            this.txtPlaceOfDeliveryLocation.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfDeliveryLocation.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPlaceOfDeliveryLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfDeliveryLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfDeliveryLocation.SelectAllOnEnter = true;
            this.txtPlaceOfDeliveryLocation.ShowPlaceHolders = false;
            this.txtPlaceOfDeliveryLocation.Size = new System.Drawing.Size(250, 20);
            this.txtPlaceOfDeliveryLocation.TabIndex = 1;
            this.txtPlaceOfDeliveryLocation.Tag = "7/9";
            this.txtPlaceOfDeliveryLocation.TextBehavior.CueBannerText = null;
            this.txtPlaceOfDeliveryLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfDeliveryLocation.UseMaskAsDisplayFormat = false;
            // 
            // bePlaceOfDeliveryCountry
            // 
            this.bePlaceOfDeliveryCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfDeliveryCountry.Location = new System.Drawing.Point(307, 30);
            this.bePlaceOfDeliveryCountry.Name = "bePlaceOfDeliveryCountry";
            this.bePlaceOfDeliveryCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfDeliveryCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.bePlaceOfDeliveryCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfDeliveryCountry.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfDeliveryCountry.Size = new System.Drawing.Size(59, 20);
            this.bePlaceOfDeliveryCountry.TabIndex = 5;
            this.bePlaceOfDeliveryCountry.Tag = "";
            // 
            // bePlaceOfDeliveryUnLocode
            // 
            this.bePlaceOfDeliveryUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfDeliveryUnLocode.Location = new System.Drawing.Point(116, 30);
            this.bePlaceOfDeliveryUnLocode.Name = "bePlaceOfDeliveryUnLocode";
            this.bePlaceOfDeliveryUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfDeliveryUnLocode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,17}";
            this.bePlaceOfDeliveryUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfDeliveryUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfDeliveryUnLocode.Size = new System.Drawing.Size(64, 20);
            this.bePlaceOfDeliveryUnLocode.TabIndex = 3;
            this.bePlaceOfDeliveryUnLocode.Tag = "";
            // 
            // pnlAdditionalSupplyChainActorsPlaceHolder
            // 
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.pnlAdditionalSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(566, 541);
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Name = "pnlAdditionalSupplyChainActorsPlaceHolder";
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(369, 27);
            this.pnlAdditionalSupplyChainActorsPlaceHolder.TabIndex = 17;
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Tag = "";
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Visible = false;
            // 
            // pnlSupportingDocumentsPlaceHolder
            // 
            this.pnlSupportingDocumentsPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.pnlSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(566, 512);
            this.pnlSupportingDocumentsPlaceHolder.Name = "pnlSupportingDocumentsPlaceHolder";
            this.pnlSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(369, 27);
            this.pnlSupportingDocumentsPlaceHolder.TabIndex = 16;
            this.pnlSupportingDocumentsPlaceHolder.Tag = "";
            this.pnlSupportingDocumentsPlaceHolder.Visible = false;
            // 
            // groupActiveBorder
            // 
            this.groupActiveBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.groupActiveBorder.Controls.Add(this.pnlRoutingCountriesPlaceHolder);
            this.groupActiveBorder.Controls.Add(this.tableLayoutPanel3);
            this.groupActiveBorder.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.groupActiveBorder.Location = new System.Drawing.Point(8, 162);
            this.groupActiveBorder.Name = "groupActiveBorder";
            this.groupActiveBorder.Size = new System.Drawing.Size(933, 142);
            this.groupActiveBorder.TabIndex = 9;
            this.groupActiveBorder.TabStop = false;
            this.groupActiveBorder.Text = "Active border transport means";
            // 
            // pnlRoutingCountriesPlaceHolder
            // 
            this.pnlRoutingCountriesPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Right;

            this.pnlRoutingCountriesPlaceHolder.Location = new System.Drawing.Point(558, 109);
            this.pnlRoutingCountriesPlaceHolder.Name = "pnlRoutingCountriesPlaceHolder";
            this.pnlRoutingCountriesPlaceHolder.Size = new System.Drawing.Size(369, 27);
            this.pnlRoutingCountriesPlaceHolder.TabIndex = 10;
            this.pnlRoutingCountriesPlaceHolder.Tag = "";
            this.pnlRoutingCountriesPlaceHolder.Visible = false;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.lblAcceptedLrn, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.txtAcceptedLrn, 1, 0);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(11, 7);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(291, 27);
            this.tableLayoutPanel9.TabIndex = 18;
            // 
            // lblAcceptedLrn
            // 
            this.lblAcceptedLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcceptedLrn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAcceptedLrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAcceptedLrn.Location = new System.Drawing.Point(3, 7);
            this.lblAcceptedLrn.Name = "lblAcceptedLrn";
            this.lblAcceptedLrn.Size = new System.Drawing.Size(109, 13);
            this.lblAcceptedLrn.TabIndex = 0;
            this.lblAcceptedLrn.Tag = "Accepted LRN";
            this.lblAcceptedLrn.Text = "Accepted LRN:";
            // 
            // txtAcceptedLrn
            // 
            this.txtAcceptedLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcceptedLrn.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtAcceptedLrn.Location = new System.Drawing.Point(118, 3);
            this.txtAcceptedLrn.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAcceptedLrn.Name = "txtAcceptedLrn";
            this.txtAcceptedLrn.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtAcceptedLrn.Properties.Mask.IgnoreMaskBlank = false;
            this.txtAcceptedLrn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAcceptedLrn.Properties.Mask.ShowPlaceHolders = false;
            this.txtAcceptedLrn.Properties.ReadOnly = true;
            this.txtAcceptedLrn.SelectAllOnEnter = true;
            this.txtAcceptedLrn.ShowPlaceHolders = false;
            this.txtAcceptedLrn.Size = new System.Drawing.Size(170, 20);
            this.txtAcceptedLrn.TabIndex = 1;
            this.txtAcceptedLrn.TextBehavior.CueBannerText = null;
            this.txtAcceptedLrn.TextBehavior.SelectAllOnEnter = true;
            this.txtAcceptedLrn.UseMaskAsDisplayFormat = false;
            // 
            // IcsDeclarationHeaderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel9);

            this.Controls.Add(this.groupActiveBorder);
            this.Controls.Add(this.pnlSupportingDocumentsPlaceHolder);
            this.Controls.Add(this.pnlAdditionalSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.grpPlaceOfUnloading);
            this.Controls.Add(this.grpPlaceOfDelivery);
            this.Controls.Add(this.grpPlaceOfLoading);
            this.Controls.Add(this.grpPlaceOfAcceptance);
            this.Controls.Add(this.tableLayoutPanel6);
            this.Controls.Add(this.tableLayoutPanel5);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.edcRepresentative);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.edcCarrier);
            this.Controls.Add(this.edcDeclarent);
            this.Controls.Add(this.edcConsignee);
            this.Controls.Add(this.tableLayoutPanel7);
            this.Controls.Add(this.edcConsignor);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IcsDeclarationHeaderView";
            this.Size = new System.Drawing.Size(949, 576);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenceUcr.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentationStatus.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteActualDepartureDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteActualDepartureDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedDepartureDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedDepartureDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedArrivalDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEstimatedArrivalDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTypeOfIdentification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrIdentification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beNationality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModeOfTransport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTypeOfMeansOfTransport.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportReference.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfFirstEntry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecificCircumstanceIndicator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReentryIndicator.Properties)).EndInit();
            this.grpPlaceOfAcceptance.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfAcceptanceLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceUnLocode.Properties)).EndInit();
            this.grpPlaceOfLoading.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfLoadingCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfLoadingLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfLoadingUnLocode.Properties)).EndInit();
            this.grpPlaceOfUnloading.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfUnloadingLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfUnloadingCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfUnLoadingUnLocode.Properties)).EndInit();
            this.grpPlaceOfDelivery.ResumeLayout(false);
            this.tableLayoutPanel90.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfDeliveryLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryUnLocode.Properties)).EndInit();
            this.groupActiveBorder.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptedLrn.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
      
	}
}
