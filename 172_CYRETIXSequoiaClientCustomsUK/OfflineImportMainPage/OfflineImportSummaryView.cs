/*
 * A header panel that shows one declaration from a search result: a large entry heading, customs
 * status, declaration type, entry number and acceptance time. Each text box is filled through the
 * control binding manager cbmOfflineImport. InitializeComponent binds acceptance time and status
 * by property name. Setting Presenter adds three more bindings that pass the whole bound item to a
 * converter. The DataSource setter then hands a BindingSource to that manager.
 */
#region Imports...

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using FensaFen.UI.WinForms.DevExpressControls;




#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage {
    /// <summary>
    /// This control represents the OfflineImport Summary View
    /// </summary>
    public class OfflineImportSummaryView : UserControl, IOfflineImportSummaryView {

        /// <summary>
        /// Assigned only through the Presenter property, which also runs the converter setup.
        /// </summary>
        private IOfflineImportSummaryPresenter m_Presenter;
        private IBindingList m_DataSource;

        #region MVP related function and properties...

        /// <summary>
        /// Each assignment calls OnPresenterSet, so the three converter descriptors are added again
        /// every time a presenter is set.
        /// </summary>
        public IOfflineImportSummaryPresenter Presenter {
            get { return m_Presenter; }
            set {
                m_Presenter = value;
                this.OnPresenterSet();
            }
        }

        /// <summary>
        /// The value must be a BindingSource at runtime; any other IBindingList makes the cast
        /// throw.
        /// </summary>
        public IBindingList DataSource {
            get {
                return m_DataSource;
            }
            set {
                // The cast runs before the field is stored, so a failed cast leaves m_DataSource
                // at its previous value.
                this.cbmOfflineImport.BindingSource = (BindingSource)value;
                m_DataSource = value;
            }
        }

        /// <summary>
        /// Explicit implementation, so code holding only the view interface can read and set the
        /// control's height.
        /// </summary>
        int IOfflineImportSummaryView.Height { 
            get { return Height;}
            set { Height = value;}
        }

        #endregion

        #region InitializeComponent...

        /// <summary>
        /// Initializes a new instance of the OfflineImportSummaryView class.
        /// </summary>
        public OfflineImportSummaryView() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Additional Setup on setting the Preseneter...
        /// </summary>
        private void OnPresenterSet() {
            // The converter bindings are added here rather than in the constructor.
            this.SetupDataConverters();
        }

        /// <summary>
        /// Sets up the data converters...
        /// </summary>
        private void SetupDataConverters() {

            //Gets a formatted string for a given Offline Import declaration..
            DeclarationSearchFormattedEntryNumberDataConverter dc = new DeclarationSearchFormattedEntryNumberDataConverter() {
                Editability = Editability.Editable
            };
            // Binds to Self, the whole IDeclarationSearchCommon item, so the converter can build
            // its text from several members instead of one property.
            this.cbmOfflineImport.Descriptors.Add(new ControlBindingDescriptor(this.txtEntryNumber, typeof(IDeclarationSearchCommon), CYRETIX.Common.Utilities.GetMemberName<IDeclarationSearchCommon>(x => x.Self), dc));

            //Gets a OfflineImport Declaration Sub Type, used to display text for a given OfflineImport declaration type and sub type combination
            OfflineImportDeclarationSubTypeDataConverter dc1 = new OfflineImportDeclarationSubTypeDataConverter() {
                Editability = Editability.Editable
            };
            this.cbmOfflineImport.Descriptors.Add(new ControlBindingDescriptor(this.txtDeclarationType, typeof(IDeclarationSearchCommon), CYRETIX.Common.Utilities.GetMemberName<IDeclarationSearchCommon>(x => x.Self), dc1));

            //Gets the declaration ucr..
            OfflineImportDeclarationUcrDataConverter dc3 = new OfflineImportDeclarationUcrDataConverter() {
                Editability = Editability.Editable
            };
            this.cbmOfflineImport.Descriptors.Add(new ControlBindingDescriptor(this.txtDeclarationInformation, typeof(IDeclarationSearchCommon), CYRETIX.Common.Utilities.GetMemberName<IDeclarationSearchCommon>(x => x.Self), dc3));
        }


        /// <summary>
        /// Draws a line that acts a seperator between the main Declaration information and the bottom section...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPaint(object sender, PaintEventArgs e) {

            // The Pen is disposed after each paint; one is created on every Paint event.
            using (Pen p = new Pen(Color.CornflowerBlue, 1)) {
                Point start = new Point(8, 37);
                // The line keeps 8 pixels clear at each edge and follows resizes. At the designed
                // width of 763 it runs from x 8 to 755 at y 37, between the heading boxes and the
                // status panel that starts at y 39.
                Point end = new Point(this.Width - 8, 37);
                e.Graphics.DrawLine(p, start, end); 
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is the container that owns cbmOfflineImport and bsBindingSource, so
            // disposing it releases both.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {

            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Editable);
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Editable);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeclarationSubType = new System.Windows.Forms.Label();
            this.lblEntryNumber = new System.Windows.Forms.Label();
            this.lblAcceptanceTime = new System.Windows.Forms.Label();
            this.txtDeclarationType = new System.Windows.Forms.TextBox();
            this.txtEntryNumber = new System.Windows.Forms.TextBox();
            this.txtAcceptanceTime = new System.Windows.Forms.TextBox();
            this.txtDeclarationInformation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtOfflineImport = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpConsignmentStatus = new System.Windows.Forms.TableLayoutPanel();
            this.txtCustomsStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmOfflineImport = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfflineImport.Properties)).BeginInit();
            this.tlpConsignmentStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOfflineImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.lblDeclarationSubType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEntryNumber, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAcceptanceTime, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDeclarationType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtEntryNumber, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtAcceptanceTime, 4, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 78);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(751, 70);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblDeclarationSubType
            // 
            this.lblDeclarationSubType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationSubType.AutoSize = true;
            this.lblDeclarationSubType.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDeclarationSubType.Location = new System.Drawing.Point(6, 23);
            this.lblDeclarationSubType.Name = "lblDeclarationSubType";
            this.lblDeclarationSubType.Size = new System.Drawing.Size(91, 13);
            this.lblDeclarationSubType.TabIndex = 0;
            this.lblDeclarationSubType.Text = "Declaration Type:";
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEntryNumber.AutoSize = true;
            this.lblEntryNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblEntryNumber.Location = new System.Drawing.Point(23, 43);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.lblEntryNumber.Size = new System.Drawing.Size(74, 13);
            this.lblEntryNumber.TabIndex = 2;
            this.lblEntryNumber.Text = "Entry Number:";
            // 
            // lblAcceptanceTime
            // 
            this.lblAcceptanceTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAcceptanceTime.AutoSize = true;
            this.lblAcceptanceTime.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblAcceptanceTime.Location = new System.Drawing.Point(530, 23);
            this.lblAcceptanceTime.Name = "lblAcceptanceTime";
            this.lblAcceptanceTime.Size = new System.Drawing.Size(68, 13);
            this.lblAcceptanceTime.TabIndex = 4;
            this.lblAcceptanceTime.Text = "Acceptance:";
            // 
            // txtDeclarationType
            // 
            this.txtDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeclarationType.BackColor = System.Drawing.Color.White;
            this.txtDeclarationType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDeclarationType.Location = new System.Drawing.Point(103, 23);
            this.txtDeclarationType.Name = "txtDeclarationType";
            this.txtDeclarationType.Size = new System.Drawing.Size(294, 13);
            this.txtDeclarationType.TabIndex = 1;
            // 
            // txtEntryNumber
            // 
            this.txtEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNumber.BackColor = System.Drawing.Color.White;
            this.txtEntryNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEntryNumber.Location = new System.Drawing.Point(103, 43);
            this.txtEntryNumber.Name = "txtEntryNumber";
            this.txtEntryNumber.Size = new System.Drawing.Size(294, 13);
            this.txtEntryNumber.TabIndex = 3;
            // 
            // txtAcceptanceTime
            // 
            this.txtAcceptanceTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcceptanceTime.BackColor = System.Drawing.Color.White;
            this.txtAcceptanceTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAcceptanceTime.Location = new System.Drawing.Point(604, 23);
            this.txtAcceptanceTime.Name = "txtAcceptanceTime";
            this.txtAcceptanceTime.Size = new System.Drawing.Size(144, 13);
            this.txtAcceptanceTime.TabIndex = 5;
            // 
            // txtDeclarationInformation
            // 
            this.txtDeclarationInformation.EditMask = "";
            this.txtDeclarationInformation.EditValue = "";
            this.txtDeclarationInformation.Location = new System.Drawing.Point(3, 5);
            this.txtDeclarationInformation.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDeclarationInformation.Name = "txtDeclarationInformation";
            this.txtDeclarationInformation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDeclarationInformation.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeclarationInformation.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDeclarationInformation.Properties.Appearance.Options.UseBackColor = true;
            this.txtDeclarationInformation.Properties.Appearance.Options.UseFont = true;
            this.txtDeclarationInformation.Properties.Appearance.Options.UseForeColor = true;
            this.txtDeclarationInformation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDeclarationInformation.SelectAllOnEnter = true;
            this.txtDeclarationInformation.ShowPlaceHolders = true;
            this.txtDeclarationInformation.Size = new System.Drawing.Size(379, 28);
            this.txtDeclarationInformation.TabIndex = 0;
            this.txtDeclarationInformation.TextBehavior.CueBannerText = null;
            this.txtDeclarationInformation.TextBehavior.SelectAllOnEnter = true;
            this.txtDeclarationInformation.UseMaskAsDisplayFormat = false;
            // 
            // txtOfflineImport
            // 
            this.txtOfflineImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOfflineImport.EditMask = "";
            this.txtOfflineImport.EditValue = "OFFLINE IMPORT";
            this.txtOfflineImport.Location = new System.Drawing.Point(388, 3);
            this.txtOfflineImport.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOfflineImport.Name = "txtOfflineImport";
            this.txtOfflineImport.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtOfflineImport.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtOfflineImport.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtOfflineImport.Properties.Appearance.Options.UseBackColor = true;
            this.txtOfflineImport.Properties.Appearance.Options.UseFont = true;
            this.txtOfflineImport.Properties.Appearance.Options.UseForeColor = true;
            this.txtOfflineImport.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOfflineImport.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOfflineImport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtOfflineImport.SelectAllOnEnter = true;
            this.txtOfflineImport.ShowPlaceHolders = true;
            this.txtOfflineImport.Size = new System.Drawing.Size(368, 33);
            this.txtOfflineImport.TabIndex = 1;
            this.txtOfflineImport.TextBehavior.CueBannerText = null;
            this.txtOfflineImport.TextBehavior.SelectAllOnEnter = true;
            this.txtOfflineImport.UseMaskAsDisplayFormat = false;
            // 
            // tlpConsignmentStatus
            // 
            this.tlpConsignmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsignmentStatus.ColumnCount = 4;
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpConsignmentStatus.Controls.Add(this.txtCustomsStatus, 0, 0);
            this.tlpConsignmentStatus.Location = new System.Drawing.Point(5, 39);
            this.tlpConsignmentStatus.Name = "tlpConsignmentStatus";
            this.tlpConsignmentStatus.RowCount = 1;
            this.tlpConsignmentStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConsignmentStatus.Size = new System.Drawing.Size(752, 33);
            this.tlpConsignmentStatus.TabIndex = 2;
            // 
            // txtCustomsStatus
            // 
            this.txtCustomsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomsStatus.EditMask = "";
            this.txtCustomsStatus.EditValue = "";
            this.txtCustomsStatus.Location = new System.Drawing.Point(3, 4);
            this.txtCustomsStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCustomsStatus.Name = "txtCustomsStatus";
            this.txtCustomsStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomsStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtCustomsStatus.Properties.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.txtCustomsStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseFont = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCustomsStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCustomsStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCustomsStatus.SelectAllOnEnter = true;
            this.txtCustomsStatus.ShowPlaceHolders = true;
            this.txtCustomsStatus.Size = new System.Drawing.Size(505, 24);
            this.txtCustomsStatus.TabIndex = 0;
            this.txtCustomsStatus.TextBehavior.CueBannerText = null;
            this.txtCustomsStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtCustomsStatus.UseMaskAsDisplayFormat = false;
            // 
            // cbmOfflineImport
            // 
            this.cbmOfflineImport.BoundType = typeof(IDeclarationSearchCommon);
            dateConverter1.Editability = FensaFen.UI.Editability.Editable;
            dateConverter1.FormatString = "g";
            defaultConverter1.Editability = FensaFen.UI.Editability.Editable;
            this.cbmOfflineImport.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAcceptanceTime, typeof(IDeclarationSearchCommon), "AcceptanceDate", dateConverter1));
            this.cbmOfflineImport.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsStatus, typeof(IDeclarationSearchCommon), "DeclarationStatus", defaultConverter1));
            // 
            // bsBindingSource
            // 
            this.bsBindingSource.DataSource = typeof(IDeclarationSearchCommon);
            // 
            // OfflineImportSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpConsignmentStatus);
            this.Controls.Add(this.txtDeclarationInformation);
            this.Controls.Add(this.txtOfflineImport);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OfflineImportSummaryView";
            this.Size = new System.Drawing.Size(763, 156);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfflineImport.Properties)).EndInit();
            this.tlpConsignmentStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOfflineImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container passed to the binding manager and binding source constructors so they are
        /// disposed along with this control.
        /// </summary>
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private TextboxCore txtDeclarationInformation;
        private TextboxCore txtOfflineImport;
        private TableLayoutPanel tlpConsignmentStatus;
        private TextboxCore txtCustomsStatus;
        private Label lblDeclarationSubType;
        private Label lblEntryNumber;
        private Label lblAcceptanceTime;
        private TextBox txtDeclarationType;
        private TextBox txtEntryNumber;
        private TextBox txtAcceptanceTime;
        /// <summary>
        /// Holds five descriptors once a presenter is set: two from the designer and three from
        /// SetupDataConverters.
        /// </summary>
        private ControlBindingManager cbmOfflineImport;
        private BindingSource bsBindingSource;

        // ReSharper restore InconsistentNaming

        #endregion InitializeComponent

    }
}
