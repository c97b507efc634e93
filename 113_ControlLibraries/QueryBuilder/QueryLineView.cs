/*
 * Shows one line of a query builder: three lookups (line operator, query type, operator), a remove
 * button, and a panel that hosts an input control supplied from outside. The presenter fills each
 * lookup through the Set*Values methods and selects entries through the Set*Value methods, which
 * match entries by DisplayValue. User edits reach the presenter through the EditValueChanged
 * handlers. SetPresenter must run before any user edit or SetLineOperatorValue call, because those
 * use Presenter without a null check. The operator and line-operator setters and Clear detach the
 * matching handler while they assign, so the presenter is not called back for values it set
 * itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IDXControls = DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
	public class QueryLineView : XtraUserControl, IQueryLineView
	{
		/// <summary>
		/// Used for both Size and MinimumSize in SetPresenter. The designer lays the control out
		/// 535 wide.
		/// </summary>
		private const int MinimumGroupWidth = 550;

		/// <summary>
		/// Each lookup has its own list wrapped in its own BindingSource. The Set*Values methods
		/// refill the list in place, so the lookup keeps the same data source instance.
		/// </summary>
		private readonly BindingSource m_QueryListBindingSource;
		private readonly List<IQueryListValue> m_QueryListDataSource;
		private readonly BindingSource m_OperatorListBindingSource;
		private readonly List<IQueryListValue> m_OperatorListDataSource;
		private readonly BindingSource m_LineOperatorListBindingSource;
		private readonly List<IQueryListValue> m_LineOperatorListDataSource;

		private IDXControls.LookUpEdit lueLineOperator;
		private IDXControls.LookUpEdit lueQueryType;
		private SimpleButton btnRemove;
		private IDXControls.LookUpEdit lueOperator;
		private PanelControl pnlInput;

		private IContainer components;
		public IQueryLinePresenter Presenter { get; private set; }
		
		public bool LineOperatorSet
		{
			// A hidden line operator counts as set. Only a visible one with no selection reports
			// false.
			get { return !lueLineOperator.Visible || lueLineOperator.EditValue != null; }
		}
		
		public QueryLineView()
		{
			InitializeComponent();
			// Index 0 of every list is a null entry, which gives the lookup an empty choice. Each
			// Set*Values call puts it back after clearing.
			m_QueryListDataSource = new List<IQueryListValue> { null };
			m_QueryListBindingSource = new BindingSource { DataSource = m_QueryListDataSource };
			lueQueryType.Properties.DataSource = m_QueryListBindingSource;
			lueQueryType.Properties.DisplayMember = "DisplayValue";
			lueQueryType.EditValueChanged += OnLueQueryTypeEditValueChanged;
			
			m_OperatorListDataSource = new List<IQueryListValue> { null };
			m_OperatorListBindingSource = new BindingSource { DataSource = m_OperatorListDataSource };
			lueOperator.Properties.DataSource = m_OperatorListBindingSource;
			lueOperator.Properties.DisplayMember = "DisplayValue";
			lueOperator.EditValueChanged += OnLueOperatorEditValueChanged;
			
			m_LineOperatorListDataSource = new List<IQueryListValue> { null };
			m_LineOperatorListBindingSource = new BindingSource { DataSource = m_LineOperatorListDataSource };
			lueLineOperator.Properties.DataSource = m_LineOperatorListBindingSource;
			lueLineOperator.Properties.DisplayMember = "DisplayValue";
			lueLineOperator.EditValueChanged += OnLueLineOperatorEditValueChanged;
		}

		public void SetPresenter(IQueryLinePresenter presenter)
		{
			Presenter = presenter;
			// Fixes the line at MinimumGroupWidth by the shared line height and makes that the
			// smallest size layout may shrink it to.
			Size = new Size(MinimumGroupWidth, QueryBuilderConstants.QueryLineHeight);
			MinimumSize = Size;
		}
		
		public void ShowInputControl(Control controlToShow)
		{
			// The panel's current content is removed first. Passing null just leaves the panel
			// empty.
			SuspendLayout();
			pnlInput.Controls.Clear();
			var tabStop = false;
            
			if (controlToShow != null)
			{
				pnlInput.Controls.Add(controlToShow);
				controlToShow.Dock = DockStyle.Fill;

				// Tab stops are turned on for the control and the panel only when the control has
				// child controls, so Tab skips a childless control.
				if (controlToShow.Controls.Count > 0)
				{
					tabStop = true;
				}

				controlToShow.TabStop = tabStop;
			}

			pnlInput.TabStop = tabStop;
			ResumeLayout();
		}
		
		private void SetPopupWidth(IDXControls.LookUpEdit control)
		{
			// BestFit measures the current items and returns a width. Assigning it to PopupWidth
			// sizes the dropdown to its entries after each refill.
			control.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			control.Properties.PopupWidth = control.Properties.BestFit();
		}
		
		public void SetQueryValues(IEnumerable<IQueryListValue> valuesToDisplay)
		{
			SuspendLayout();
			// With values A and B the list becomes [null, A, B], and position 0 points at the null
			// row.
			m_QueryListDataSource.Clear();
			m_QueryListDataSource.Add(null);
			m_QueryListDataSource.AddRange(valuesToDisplay);
			m_QueryListBindingSource.CurrencyManager.Position = 0;
			SetPopupWidth(lueQueryType);
			ResumeLayout();
		}
        
		public void SetQueryValue(IQueryListValue valueToDisplay)
		{
			// Matches case-insensitively by DisplayValue under the current culture and skips the
			// null row. First throws InvalidOperationException when no entry matches. The handler
			// stays attached here, so a changed EditValue still reaches QueryTypeChanged.
			var list = m_QueryListBindingSource.DataSource as IEnumerable<IQueryListValue>;

			if (list != null)
			{
				IQueryListValue valueToSet = list.First(
					x =>
						x != null &&
						x.DisplayValue.Equals(valueToDisplay.DisplayValue, System.StringComparison.CurrentCultureIgnoreCase));

				m_QueryListBindingSource.Position = m_QueryListBindingSource.IndexOf(valueToSet);
				lueQueryType.EditValue = valueToSet;
			}
		}
        
		public void SetOperatorValues(IEnumerable<IQueryListValue> valuesToDisplay)
		{
			SuspendLayout();
			// Detaching first keeps the reset of EditValue and the swap of items from reaching
			// OperatorChanged.
			lueOperator.EditValueChanged -= OnLueOperatorEditValueChanged;
			lueOperator.EditValue = null;
			m_OperatorListDataSource.Clear();
			m_OperatorListDataSource.Add(null);
			m_OperatorListDataSource.AddRange(valuesToDisplay);
			m_OperatorListBindingSource.CurrencyManager.Position = 0;
			SetPopupWidth(lueOperator);
			lueOperator.EditValueChanged += OnLueOperatorEditValueChanged;
			ResumeLayout();
		}
        
		public void SetOperatorValue(IQueryListValue valueToDisplay)
		{
			lueOperator.EditValueChanged -= OnLueOperatorEditValueChanged;
			var	list = m_OperatorListBindingSource.DataSource as IEnumerable<IQueryListValue>;
			IQueryListValue valueToSet = null;
			
			if (list != null)
			{
				// FirstOrDefault yields null when nothing matches. IndexOf(null) then finds the
				// null row at index 0, so the position resets while EditValue keeps its previous
				// value.
				valueToSet = list.FirstOrDefault(
					x =>
						x != null && 
						x.DisplayValue.Equals(valueToDisplay.DisplayValue, System.StringComparison.CurrentCultureIgnoreCase));
				m_OperatorListBindingSource.Position = m_OperatorListBindingSource.IndexOf(valueToSet);
			}

			if (valueToSet != null)
			{
				lueOperator.EditValue = valueToSet;
			}

			lueOperator.EditValueChanged += OnLueOperatorEditValueChanged;
		}
		
		public void SetLineOperatorValues(IEnumerable<IQueryListValue> valuesToDisplay)
		{
			SuspendLayout();
			lueLineOperator.EditValueChanged -= OnLueLineOperatorEditValueChanged;
			lueLineOperator.EditValue = null;
			m_LineOperatorListDataSource.Clear();
			m_LineOperatorListDataSource.Add(null);
			m_LineOperatorListDataSource.AddRange(valuesToDisplay);
			m_LineOperatorListBindingSource.CurrencyManager.Position = 0;
			SetPopupWidth(lueLineOperator);
			lueLineOperator.EditValueChanged += OnLueLineOperatorEditValueChanged;
			ResumeLayout();
		}
        
		public void SetLineOperatorValue(IQueryListValue valueToDisplay)
		{
			// The handler is off while this method matches and assigns, so setting EditValue
			// raises no extra notification. First throws InvalidOperationException when no
			// DisplayValue matches.
			lueLineOperator.EditValueChanged -= OnLueLineOperatorEditValueChanged;
			var list = m_LineOperatorListBindingSource.DataSource as IEnumerable<IQueryListValue>;
			
			if (list != null)
			{
				IQueryListValue valueToSet = list.First(
					x =>
						x != null &&
						x.DisplayValue.Equals(valueToDisplay.DisplayValue, System.StringComparison.CurrentCultureIgnoreCase));
				
				m_LineOperatorListBindingSource.Position = m_LineOperatorListBindingSource.IndexOf(valueToSet);
				lueLineOperator.EditValue = valueToSet;
			}

			lueLineOperator.EditValueChanged += OnLueLineOperatorEditValueChanged;
			// Runs whether or not the selection changed, so each call tells the presenter the
			// current line operator exactly once.
			Presenter.LineOperatorChanged(lueLineOperator.EditValue as IQueryListValue);
		}
        
		public void SetOperatorVisible(bool show)
		{
			// Hiding this lookup also makes LineOperatorSet report true.
			lueLineOperator.Visible = show;
		}
        
		public void ShowRemoveOption(bool show)
		{
			btnRemove.Visible = show;
		}
        
		public void Clear()
		{
			// Resets all three lookups to no selection without notifying the presenter, detaching
			// each handler only around its own assignment. The lists keep their items.
			lueLineOperator.EditValueChanged -= OnLueLineOperatorEditValueChanged;
			lueLineOperator.EditValue = null;
			lueLineOperator.EditValueChanged += OnLueLineOperatorEditValueChanged;
			lueQueryType.EditValueChanged -= OnLueQueryTypeEditValueChanged;
			lueQueryType.EditValue = null;
			lueQueryType.EditValueChanged += OnLueQueryTypeEditValueChanged;
			lueOperator.EditValueChanged -= OnLueOperatorEditValueChanged;
			lueOperator.EditValue = null;
			lueOperator.EditValueChanged += OnLueOperatorEditValueChanged;
		}

		public void TearDown()
		{
			// Presenter is dropped before Clear. Clear detaches each handler before nulling its
			// value, so no handler reaches the null Presenter. The hosted input control is then
			// taken out of the panel.
			Presenter = null;
			Clear();
			pnlInput.Controls.Clear();
		}

		public void ForceRefresh()
		{
			// Repaints the hosted input panel, then the whole line.
			pnlInput.Refresh();
			Refresh();
		}

		private void OnLueOperatorEditValueChanged(object sender, System.EventArgs e)
		{
			// The "as" cast turns the empty row, or any non-IQueryListValue value, into null, so
			// presenter methods get null for no selection.
			Presenter.OperatorChanged(lueOperator.EditValue as IQueryListValue);
		}
        
		private void OnLueQueryTypeEditValueChanged(object sender, System.EventArgs e)
		{
			Presenter.QueryTypeChanged(lueQueryType.EditValue as IQueryListValue);
		}
        
		private void OnLueLineOperatorEditValueChanged(object sender, System.EventArgs e)
		{
			Presenter.LineOperatorChanged(lueLineOperator.EditValue as IQueryListValue);
		}

		private void OnBtnRemoveClick(object sender, System.EventArgs e)
		{
			// The view only asks the presenter to remove this line; it does not remove itself.
			Presenter.RemoveCurrentLine();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lueLineOperator = new DevExpress.XtraEditors.LookUpEdit();
			this.lueQueryType = new DevExpress.XtraEditors.LookUpEdit();
			this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
			this.lueOperator = new DevExpress.XtraEditors.LookUpEdit();
			this.pnlInput = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.lueLineOperator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueQueryType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueOperator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlInput)).BeginInit();
			this.SuspendLayout();
			// 
			// lueLineOperator
			// 
			this.lueLineOperator.Location = new System.Drawing.Point(7, 2);
			this.lueLineOperator.Name = "lueLineOperator";
			this.lueLineOperator.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
			this.lueLineOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueLineOperator.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayValue", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.lueLineOperator.Properties.DropDownRows = 3;
			this.lueLineOperator.Properties.NullText = "";
			this.lueLineOperator.Properties.NullValuePrompt = "And/Or?";
			this.lueLineOperator.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
			this.lueLineOperator.Properties.ShowFooter = false;
			this.lueLineOperator.Properties.ShowHeader = false;
			this.lueLineOperator.Properties.ShowLines = false;
			this.lueLineOperator.Size = new System.Drawing.Size(84, 20);
			this.lueLineOperator.TabIndex = 0;
			this.lueLineOperator.Visible = false;
			// 
			// lueQueryType
			// 
			this.lueQueryType.Location = new System.Drawing.Point(129, 2);
			this.lueQueryType.Name = "lueQueryType";
			this.lueQueryType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
			this.lueQueryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueQueryType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayValue", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.lueQueryType.Properties.DropDownRows = 10;
			this.lueQueryType.Properties.NullText = "Choose what to search for";
			this.lueQueryType.Properties.NullValuePrompt = "Choose what to search for";
			this.lueQueryType.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
			this.lueQueryType.Properties.ShowFooter = false;
			this.lueQueryType.Properties.ShowHeader = false;
			this.lueQueryType.Properties.ShowLines = false;
			this.lueQueryType.Size = new System.Drawing.Size(200, 20);
			this.lueQueryType.TabIndex = 2;
			// 
			// btnRemove
			// 
			this.btnRemove.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.btnRemove.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.btnRemove.Appearance.Options.UseBackColor = true;
			this.btnRemove.Appearance.Options.UseFont = true;
			this.btnRemove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnRemove.Location = new System.Drawing.Point(97, 1);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(26, 23);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.TabStop = false;
			this.btnRemove.Text = "X";
			this.btnRemove.Visible = false;
			this.btnRemove.Click += new System.EventHandler(this.OnBtnRemoveClick);
			// 
			// lueOperator
			// 
			this.lueOperator.Location = new System.Drawing.Point(338, 2);
			this.lueOperator.Name = "lueOperator";
			this.lueOperator.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
			this.lueOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueOperator.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayValue", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.lueOperator.Properties.NullText = "Choose how to search for it";
			this.lueOperator.Properties.NullValuePrompt = "Choose how to search for it";
			this.lueOperator.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
			this.lueOperator.Properties.ShowFooter = false;
			this.lueOperator.Properties.ShowHeader = false;
			this.lueOperator.Properties.ShowLines = false;
			this.lueOperator.Size = new System.Drawing.Size(160, 20);
			this.lueOperator.TabIndex = 3;
			// 
			// pnlInput
			// 
			this.pnlInput.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.pnlInput.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlInput.Location = new System.Drawing.Point(504, 2);
			this.pnlInput.Name = "pnlInput";
			this.pnlInput.Size = new System.Drawing.Size(28, 23);
			this.pnlInput.TabIndex = 4;
			// 
			// QueryLineView
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lueLineOperator);
			this.Controls.Add(this.pnlInput);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.lueQueryType);
			this.Controls.Add(this.lueOperator);
			this.DoubleBuffered = true;
			this.Margin = new Padding(3, 0, 3, 0);
			this.Name = "QueryLineView";
			this.Size = new System.Drawing.Size(535, 24);
			((System.ComponentModel.ISupportInitialize)(this.lueLineOperator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueQueryType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueOperator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
