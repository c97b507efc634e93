/*
 * A panel with four editors (place of action, UN/LOCODE, country and location) laid out in a
 * table. The editors are bound two-way to a CtcPlaceOfActionViewObject, and the three button
 * editors are wired to the presenter's lookup commands through both a button-click binder and a
 * key-press binder. SetPresenter must come before SetBindingSource, because binding reads the
 * commands from m_Presenter. Every rebind first clears the existing bindings.
 * ToggleReadOnlyControls enables or disables the editors and adds or removes the command wiring,
 * and HostClosed removes all of it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction
{
    public class CtcPlaceOfActionView : UserControl, ICtcPlaceOfActionView, ITabStopToggle
    {
        #region Private Fields

        private ICtcPlaceOfActionPresenter m_Presenter;
        private bool m_ShouldTabStop;

        #endregion

        #region Controls

        private IContainer components;
        private TableLayoutPanel tlpGoodsLocation;
        private ButtonEdit beCountry;
        private LabelControl lblActionAtThePlace;
        private LabelControl lblCountry;
        private ButtonEdit bePlaceOfAction;
        private LabelControl lblLocation;
        private TextEdit txtLocation;
        private LabelControl lblUnLocode;
        private ButtonEdit beUnLocode;

        #endregion

        public CtcPlaceOfActionView()
        {
            InitializeComponent();
        }

        #region ICtcPlaceOfActionView Members

        /// <summary>
        /// Unbinding first is required because WinForms throws when a second binding is added to an
        /// already bound property such as EditValue. This lets the view be handed a new view object
        /// any number of times.
        /// </summary>
        public void SetBindingSource(CtcPlaceOfActionViewObject viewObject, string placeOfActionCaption)
        {
            UnbindControls();
            BindControls(viewObject);
            // Replaces the designer default "Place of loading:" with the caller's caption.
            lblActionAtThePlace.Text = placeOfActionCaption;
        }

        public void SetPresenter(ICtcPlaceOfActionPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Passing false disables all four editors and removes the command binders, so neither a
        /// button click nor a key press can start a lookup.
        /// </summary>
        public void ToggleReadOnlyControls(bool isEditable)
        {
            bePlaceOfAction.Properties.Enabled = isEditable;
            beCountry.Properties.Enabled = isEditable;
            txtLocation.Properties.Enabled = isEditable;
            beUnLocode.Properties.Enabled = isEditable;

            if (isEditable)
            {
                BindCommandButtons();
            }
            else
            {
                UnbindCommandButtons();
            }
        }

        #endregion

        #region Binding methods

        /// <summary>
        /// Bind the controls to the data
        /// </summary>
        private void BindControls(CtcPlaceOfActionViewObject viewObject)
        {
            // Two Way data-bindings
            bePlaceOfAction.DataBindings.Add("EditValue", viewObject, "PlaceOfActionSummary", true, DataSourceUpdateMode.OnValidation);
            // With formatting enabled and OnValidation, the view object is updated only when the
            // editor validates its value, not on every keystroke.
            beUnLocode.DataBindings.Add("EditValue", viewObject, "UnLocation", true, DataSourceUpdateMode.OnValidation);
            beCountry.DataBindings.Add("EditValue", viewObject, "GoodsLocationCountry", true, DataSourceUpdateMode.OnValidation);            
            txtLocation.DataBindings.Add("EditValue", viewObject, "GoodsLocationName", true, DataSourceUpdateMode.OnValidation);
            
            //Bind command buttons

            BindCommandButtons();
        }

        /// <summary>
        /// Each button editor gets the same command twice, once for its button click and once for
        /// its lookup key press. The expression passed reads the editor's current text at the time
        /// it runs. A null m_Presenter throws here.
        /// </summary>
        private void BindCommandButtons()
        {
            ButtonEditButtonClickedCommandBinder.Bind(
                m_Presenter.LookupCountryCommand,
                beCountry,
                x => beCountry.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(
                m_Presenter.LookupCountryCommand,
                beCountry,
                x => beCountry.Text);

            ButtonEditButtonClickedCommandBinder.Bind(
                m_Presenter.LookupGoodsLocationCommand,
                bePlaceOfAction,
                x => bePlaceOfAction.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(
                m_Presenter.LookupGoodsLocationCommand,
                bePlaceOfAction,
                x => bePlaceOfAction.Text);

            ButtonEditButtonClickedCommandBinder.Bind(
                m_Presenter.LookupUnLocationCommand,
                beUnLocode,
                x => beUnLocode.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(
                m_Presenter.LookupUnLocationCommand,
                beUnLocode,
                x => beUnLocode.Text);
        }

        /// <summary>
        /// Clears data bindings from all four editors and then removes the command wiring from the
        /// three button editors.
        /// </summary>
        private void UnbindControls()
        {
             bePlaceOfAction.DataBindings.Clear();
            beCountry.DataBindings.Clear();
            beUnLocode.DataBindings.Clear();            
            txtLocation.DataBindings.Clear();

            UnbindCommandButtons();
        }

        private void UnbindCommandButtons()
        {
            ButtonEditButtonClickedCommandBinder.Unbind(beCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(bePlaceOfAction);
            ButtonEditButtonClickedCommandBinder.Unbind(beUnLocode);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePlaceOfAction);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beUnLocode);
        }

        #endregion

        #region Implementation of IHasHostLifecycle

        /// <summary>
        /// Detaches the editors from the view object and from the lookup commands.
        /// </summary>
        public void HostClosed() { UnbindControls(); }

        #endregion
        #region Implementation of ITabStopToggle

        /// <summary>
        /// bePlaceOfAction is not included, so it keeps its tab stop whatever the flag is.
        /// </summary>
        public void ToggleTabStop(bool shouldTabStop)
        {
            m_ShouldTabStop = shouldTabStop;

            beCountry.TabStop = m_ShouldTabStop;
            beUnLocode.TabStop = m_ShouldTabStop;
            txtLocation.TabStop = m_ShouldTabStop;
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Row 0 holds the place of action and row 1 the UN/LOCODE. Row 2 holds the country and row
        /// 3 the location. The place-of-action and location editors span two columns. The regex
        /// masks accept two uppercase letters for the country and five uppercase letters for the
        /// UN/LOCODE. The place of action takes either five uppercase letters or 1 to 37 uppercase
        /// letters, digits or spaces. The location takes up to 35 uppercase letters or digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGoodsLocation = new TableLayoutPanel();
            this.beCountry = new ButtonEdit();
            this.lblActionAtThePlace = new LabelControl();
            this.lblCountry = new LabelControl();
            this.bePlaceOfAction = new ButtonEdit();
            this.lblLocation = new LabelControl();
            this.txtLocation = new TextEdit();
            this.lblUnLocode = new LabelControl();
            this.beUnLocode = new ButtonEdit();
            this.tlpGoodsLocation.SuspendLayout();
            ((ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((ISupportInitialize)(this.bePlaceOfAction.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtLocation.Properties)).BeginInit();
            ((ISupportInitialize)(this.beUnLocode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGoodsLocation
            // 
            this.tlpGoodsLocation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpGoodsLocation.AutoSize = true;
            this.tlpGoodsLocation.ColumnCount = 3;
            this.tlpGoodsLocation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 97F));
            this.tlpGoodsLocation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            this.tlpGoodsLocation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpGoodsLocation.Controls.Add(this.beCountry, 1, 2);
            this.tlpGoodsLocation.Controls.Add(this.lblActionAtThePlace, 0, 0);
            this.tlpGoodsLocation.Controls.Add(this.lblCountry, 0, 2);
            this.tlpGoodsLocation.Controls.Add(this.bePlaceOfAction, 1, 0);
            this.tlpGoodsLocation.Controls.Add(this.lblLocation, 0, 3);
            this.tlpGoodsLocation.Controls.Add(this.txtLocation, 1, 3);
            this.tlpGoodsLocation.Controls.Add(this.lblUnLocode, 0, 1);
            this.tlpGoodsLocation.Controls.Add(this.beUnLocode, 1, 1);
            this.tlpGoodsLocation.Location = new Point(0, 0);
            this.tlpGoodsLocation.Name = "tlpGoodsLocation";
            this.tlpGoodsLocation.RowCount = 5;
            this.tlpGoodsLocation.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpGoodsLocation.Size = new Size(467, 108);
            this.tlpGoodsLocation.TabIndex = 0;
            // 
            // beCountry
            // 
            this.beCountry.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beCountry.Location = new Point(100, 57);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.beCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beCountry.Properties.Mask.MaskType = MaskType.RegEx;
            this.beCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beCountry.Size = new Size(98, 20);
            this.beCountry.TabIndex = 3;
            // 
            // lblActionAtThePlace
            // 
            this.lblActionAtThePlace.Anchor = AnchorStyles.Right;
            this.lblActionAtThePlace.Location = new Point(15, 7);
            this.lblActionAtThePlace.Name = "lblActionAtThePlace";
            this.lblActionAtThePlace.Size = new Size(79, 13);
            this.lblActionAtThePlace.TabIndex = 0;
            this.lblActionAtThePlace.Text = "Place of loading:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = AnchorStyles.Right;
            this.lblCountry.Location = new Point(51, 61);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(43, 13);
            this.lblCountry.TabIndex = 4;
            this.lblCountry.Text = "Country:";
            // 
            // bePlaceOfAction
            // 
            this.bePlaceOfAction.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpGoodsLocation.SetColumnSpan(this.bePlaceOfAction, 2);
            this.bePlaceOfAction.Location = new Point(100, 3);
            this.bePlaceOfAction.Name = "bePlaceOfAction";
            this.bePlaceOfAction.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.bePlaceOfAction.Properties.Mask.EditMask = "[A-Z]{5}|[A-Z0-9 ]{1,37}";
            this.bePlaceOfAction.Properties.Mask.MaskType = MaskType.RegEx;
            this.bePlaceOfAction.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfAction.Size = new Size(364, 20);
            this.bePlaceOfAction.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = AnchorStyles.Right;
            this.lblLocation.Location = new Point(50, 88);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new Size(44, 13);
            this.lblLocation.TabIndex = 12;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpGoodsLocation.SetColumnSpan(this.txtLocation, 2);
            this.txtLocation.Location = new Point(100, 84);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Properties.Mask.EditMask = "[A-Z0-9]{0,35}";
            this.txtLocation.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtLocation.Size = new Size(364, 20);
            this.txtLocation.TabIndex = 4;
            // 
            // lblUnLocode
            // 
            this.lblUnLocode.Anchor = AnchorStyles.Right;
            this.lblUnLocode.Location = new Point(31, 34);
            this.lblUnLocode.Name = "lblUnLocode";
            this.lblUnLocode.Size = new Size(63, 13);
            this.lblUnLocode.TabIndex = 14;
            this.lblUnLocode.Text = "UN/LOCODE:";
            // 
            // beUnLocode
            // 
            this.beUnLocode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beUnLocode.Location = new Point(100, 30);
            this.beUnLocode.Name = "beUnLocode";
            this.beUnLocode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.beUnLocode.Properties.Mask.EditMask = "[A-Z]{5}";
            this.beUnLocode.Properties.Mask.MaskType = MaskType.RegEx;
            this.beUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.beUnLocode.Size = new Size(98, 20);
            this.beUnLocode.TabIndex = 2;
            // 
            // CtcPlaceOfActionView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpGoodsLocation);
            this.Name = "CtcPlaceOfActionView";
            this.Size = new Size(467, 111);
            this.tlpGoodsLocation.ResumeLayout(false);
            this.tlpGoodsLocation.PerformLayout();
            ((ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((ISupportInitialize)(this.bePlaceOfAction.Properties)).EndInit();
            ((ISupportInitialize)(this.txtLocation.Properties)).EndInit();
            ((ISupportInitialize)(this.beUnLocode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
