/*
 * Builds a row with a four-character masked procedure-code lookup box and five three-character
 * additional-code boxes, plus a wide box below for further codes. The additional-code boxes start
 * read-only. InitializeComponent creates the editors and hooks up their key-up, validated and
 * validating handlers. SetPresenter and SetBindingSource must then be called to bind commands and
 * data.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;

    using CYRETIX.Sequoia.Controls.WinForms.CoreControls;

    public partial class CdsProcedureCodesControl : UserControl, ICdsProcedureCodesControl
    {
        #region Private Fields

        /// <summary>
        /// Must be set before the procedure-code box is validated, because OnProcedureCodeValidated
        /// executes one of its commands.
        /// </summary>
        private ICdsProcedureCodesPresenter m_Presenter;

        private BindingSource m_BindingSource;

        private IContainer components;

        private TableLayoutPanel tlpCommodityCpcDetails;

        private ButtonEdit beProcedureCode;

        private TextboxCore txtAdditionalProcedureCode1;

        private TextboxCore txtAdditionalProcedureCode5;

        private TextboxCore txtAdditionalProcedureCodes;

        private TextboxCore txtAdditionalProcedureCode2;

        private TextboxCore txtAdditionalProcedureCode3;

        private TextboxCore txtAdditionalProcedureCode4;

        #endregion

        #region ICdsProcedureCodeControl Explicit Implementation

        bool ICdsProcedureCodesControl.Validate()
        {
            // This calls the inherited ContainerControl.Validate, not this explicit member, so it
            // does not recurse.
            return Validate();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpCommodityCpcDetails = new TableLayoutPanel();
            this.beProcedureCode = new ButtonEdit();
            this.txtAdditionalProcedureCode1 = new TextboxCore();
            this.txtAdditionalProcedureCode5 = new TextboxCore();
            this.txtAdditionalProcedureCodes = new TextboxCore();
            this.txtAdditionalProcedureCode2 = new TextboxCore();
            this.txtAdditionalProcedureCode3 = new TextboxCore();
            this.txtAdditionalProcedureCode4 = new TextboxCore();
            this.tlpCommodityCpcDetails.SuspendLayout();
            ((ISupportInitialize)(this.beProcedureCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode1.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode5.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCodes.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode2.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode3.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpCommodityCpcDetails
            // 
            this.tlpCommodityCpcDetails.ColumnCount = 6;
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpCommodityCpcDetails.Controls.Add(this.beProcedureCode, 0, 0);
            this.tlpCommodityCpcDetails.Controls.Add(this.txtAdditionalProcedureCode1, 1, 0);
            this.tlpCommodityCpcDetails.Controls.Add(this.txtAdditionalProcedureCode5, 5, 0);
            this.tlpCommodityCpcDetails.Controls.Add(this.txtAdditionalProcedureCodes, 1, 1);
            this.tlpCommodityCpcDetails.Controls.Add(this.txtAdditionalProcedureCode2, 2, 0);
            this.tlpCommodityCpcDetails.Controls.Add(this.txtAdditionalProcedureCode3, 3, 0);
            this.tlpCommodityCpcDetails.Controls.Add(this.txtAdditionalProcedureCode4, 4, 0);
            this.tlpCommodityCpcDetails.Dock = DockStyle.Fill;
            this.tlpCommodityCpcDetails.Location = new Point(0, 0);
            this.tlpCommodityCpcDetails.Margin = new Padding(1, 3, 3, 3);
            this.tlpCommodityCpcDetails.Name = "tlpCommodityCpcDetails";
            this.tlpCommodityCpcDetails.RowCount = 2;
            this.tlpCommodityCpcDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpCommodityCpcDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpCommodityCpcDetails.Size = new Size(584, 56);
            this.tlpCommodityCpcDetails.TabIndex = 3;
            // 
            // beProcedureCode
            // 
            this.beProcedureCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.beProcedureCode.Location = new Point(3, 3);
            this.beProcedureCode.Name = "beProcedureCode";
            this.beProcedureCode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.beProcedureCode.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.beProcedureCode.Properties.Mask.MaskType = MaskType.RegEx;
            this.beProcedureCode.Properties.Mask.ShowPlaceHolders = false;
            this.beProcedureCode.Size = new Size(89, 20);
            this.beProcedureCode.TabIndex = 9;
            this.beProcedureCode.KeyUp += new KeyEventHandler(this.OnProcedureCodeKeyUp);
            this.beProcedureCode.Validated += new System.EventHandler(this.OnProcedureCodeValidated);
            // 
            // txtAdditionalProcedureCode1
            // 
            this.txtAdditionalProcedureCode1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalProcedureCode1.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode1.Location = new Point(98, 3);
            this.txtAdditionalProcedureCode1.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode1.Name = "txtAdditionalProcedureCode1";
            this.txtAdditionalProcedureCode1.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode1.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode1.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode1.Properties.ReadOnly = true;
            this.txtAdditionalProcedureCode1.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode1.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode1.Size = new Size(91, 20);
            this.txtAdditionalProcedureCode1.TabIndex = 10;
            this.txtAdditionalProcedureCode1.TextBehavior.CueBannerText = null;
            this.txtAdditionalProcedureCode1.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode1.UseMaskAsDisplayFormat = false;
            this.txtAdditionalProcedureCode1.Validating += new CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalProcedureCode5
            // 
            this.txtAdditionalProcedureCode5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalProcedureCode5.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode5.Location = new Point(486, 3);
            this.txtAdditionalProcedureCode5.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode5.Name = "txtAdditionalProcedureCode5";
            this.txtAdditionalProcedureCode5.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode5.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode5.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode5.Properties.ReadOnly = true;
            this.txtAdditionalProcedureCode5.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode5.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode5.Size = new Size(95, 20);
            this.txtAdditionalProcedureCode5.TabIndex = 14;
            this.txtAdditionalProcedureCode5.TextBehavior.CueBannerText = null;
            this.txtAdditionalProcedureCode5.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode5.UseMaskAsDisplayFormat = false;
            this.txtAdditionalProcedureCode5.Validating += new CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalProcedureCodes
            // 
            this.txtAdditionalProcedureCodes.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpCommodityCpcDetails.SetColumnSpan(this.txtAdditionalProcedureCodes, 5);
            this.txtAdditionalProcedureCodes.EditMask = "";
            this.txtAdditionalProcedureCodes.Location = new Point(98, 31);
            this.txtAdditionalProcedureCodes.MaskType = MaskType.None;
            this.txtAdditionalProcedureCodes.Name = "txtAdditionalProcedureCodes";
            this.txtAdditionalProcedureCodes.Properties.ReadOnly = true;
            this.txtAdditionalProcedureCodes.SelectAllOnEnter = false;
            this.txtAdditionalProcedureCodes.ShowPlaceHolders = true;
            this.txtAdditionalProcedureCodes.Size = new Size(483, 20);
            this.txtAdditionalProcedureCodes.TabIndex = 16;
            this.txtAdditionalProcedureCodes.TextBehavior.CueBannerText = null;
            this.txtAdditionalProcedureCodes.UseMaskAsDisplayFormat = false;
            this.txtAdditionalProcedureCodes.Validating += new CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalProcedureCode2
            // 
            this.txtAdditionalProcedureCode2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalProcedureCode2.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode2.Location = new Point(195, 3);
            this.txtAdditionalProcedureCode2.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode2.Name = "txtAdditionalProcedureCode2";
            this.txtAdditionalProcedureCode2.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode2.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode2.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode2.Properties.ReadOnly = true;
            this.txtAdditionalProcedureCode2.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode2.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode2.Size = new Size(91, 20);
            this.txtAdditionalProcedureCode2.TabIndex = 11;
            this.txtAdditionalProcedureCode2.TextBehavior.CueBannerText = null;
            this.txtAdditionalProcedureCode2.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode2.UseMaskAsDisplayFormat = false;
            this.txtAdditionalProcedureCode2.Validating += new CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalProcedureCode3
            // 
            this.txtAdditionalProcedureCode3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalProcedureCode3.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode3.Location = new Point(292, 3);
            this.txtAdditionalProcedureCode3.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode3.Name = "txtAdditionalProcedureCode3";
            this.txtAdditionalProcedureCode3.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode3.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode3.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode3.Properties.ReadOnly = true;
            this.txtAdditionalProcedureCode3.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode3.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode3.Size = new Size(91, 20);
            this.txtAdditionalProcedureCode3.TabIndex = 12;
            this.txtAdditionalProcedureCode3.TextBehavior.CueBannerText = null;
            this.txtAdditionalProcedureCode3.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode3.UseMaskAsDisplayFormat = false;
            this.txtAdditionalProcedureCode3.Validating += new CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAdditionalProcedureCode4
            // 
            this.txtAdditionalProcedureCode4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAdditionalProcedureCode4.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode4.Location = new Point(389, 3);
            this.txtAdditionalProcedureCode4.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode4.Name = "txtAdditionalProcedureCode4";
            this.txtAdditionalProcedureCode4.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtAdditionalProcedureCode4.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtAdditionalProcedureCode4.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode4.Properties.ReadOnly = true;
            this.txtAdditionalProcedureCode4.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode4.ShowPlaceHolders = false;
            this.txtAdditionalProcedureCode4.Size = new Size(91, 20);
            this.txtAdditionalProcedureCode4.TabIndex = 13;
            this.txtAdditionalProcedureCode4.TextBehavior.CueBannerText = null;
            this.txtAdditionalProcedureCode4.TextBehavior.SelectAllOnEnter = true;
            this.txtAdditionalProcedureCode4.UseMaskAsDisplayFormat = false;
            this.txtAdditionalProcedureCode4.Validating += new CancelEventHandler(this.OnTextboxValidating);
            // 
            // CdsProcedureCodesControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpCommodityCpcDetails);
            this.Margin = new Padding(0);
            this.Name = "CdsProcedureCodesControl";
            this.Size = new Size(584, 56);
            this.tlpCommodityCpcDetails.ResumeLayout(false);
            ((ISupportInitialize)(this.beProcedureCode.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode1.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode5.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCodes.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode2.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode3.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAdditionalProcedureCode4.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
