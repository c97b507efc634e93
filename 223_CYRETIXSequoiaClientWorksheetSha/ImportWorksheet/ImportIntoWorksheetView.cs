/*
 * Provides the WinForms dialog for creating a worksheet from an external file, with fields for
 * reference, customer, worksheet type, data file and translator. The host calls SetPresenter to
 * wire the OK command, the customer lookup and the browse button. It calls SetDataSource to bind
 * an ImportWorksheetViewObject through cbmWorksheet. SetTranslatorListSource refills the lookup's
 * list in place. Setting IsBusy hides the main layout and paints an animated bitmap over the
 * control, redrawn on each ImageAnimator frame callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet
{
	public class ImportIntoWorksheetView : UserControl, IImportIntoWorksheetView, INotifyWindowClosed, IViewInfoProvider
	{
		public IImportIntoWorksheetPresenter Presenter { get; set; }

		private ImportWorksheetViewObject m_DataSource = null;

		private bool m_IsShowingBusy = false;
		private readonly Bitmap m_Bitmap;
		/// <summary>
		/// The lookup's BindingSource wraps this one list instance, so its contents are replaced in
		/// place and the list is never reassigned.
		/// </summary>
		private readonly List<ITranslatorSummary> m_TranslatorNames = new List<ITranslatorSummary>();
		private BindingSource m_TranslatorBindingSource;

		public ImportIntoWorksheetView()
		{
			InitializeComponent();

			m_Bitmap = Resources.BusyAnimation;

			SetupCustomBindings();
		}

		private void SetupCustomBindings()
		{
			// Binds the lookup to the view object's TranslatorName: the list shows each
			// TranslatorDescription but writes back the matching TranslatorName.
			ListConverter lueBinding = new ListConverter(typeof (ITranslatorSummary), Editability.Editable);
			cbmWorksheet.Descriptors.Add(new ControlBindingDescriptor(lueTranslator, typeof(ImportWorksheetViewObject), Utilities.GetMemberName<ImportWorksheetViewObject>(x => x.TranslatorName), lueBinding));
			m_TranslatorBindingSource = new BindingSource(m_TranslatorNames, string.Empty);
			lueBinding.ListSource = m_TranslatorBindingSource;
			lueBinding.DisplayMember = Utilities.GetMemberName<ITranslatorSummary>(x => x.TranslatorDescription);
			lueBinding.ValueMember = Utilities.GetMemberName<ITranslatorSummary>(x => x.TranslatorName);

		}

		/// <summary>
		/// The lookup and the marquee bar share one panel at the same position, so only one is
		/// shown at a time.
		/// </summary>
		public void TranslatorChanging(bool changing)
		{
			lueTranslator.Visible = !changing;
			mpbTranslator.Visible = changing;
		}

		public bool IsBusy
		{
			get
			{
				return m_IsShowingBusy;
			}
			set
			{
				try
				{
					// The state change is marshalled onto the UI thread, and any exception is
					// logged at debug level and swallowed, so this setter does not throw.
					this.SafeInvokeSync(x => SetBusyState(value));
				}
				catch (Exception ex)
				{
					Logger.Debug(x => x.Message("Exception occurred while setting busy state").Exception(ex));
				}
			}
		}

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		public void HostClosed()
		{
			if (Presenter != null)
			{
				Presenter.HostClosed();
			}
		}

		public void SetPresenter(IImportIntoWorksheetPresenter presenter)
		{
			Presenter = presenter;
			// Hands the embedded account control's presenter to this view's presenter.
			Presenter.CustomerPresenter = aevCustomer.Presenter;

			SimpleButtonClickCommandBinder.Bind(Presenter.CreateWorksheetCommand, btnOk);

			bteDataSource.ButtonClick += OnBteDataSourceButtonClick;
		}

		/// <summary>
		/// Matching items are collected first and removed afterwards, because removing them while
		/// the items collection is being enumerated would change it mid-loop.
		/// </summary>
		public void RemoveCdsWorksheetOptions()
		{
			var items = new List<RadioGroupItem>();
			foreach (RadioGroupItem item in rgType.Properties.Items)
			{
				if (item.Description.StartsWith("CDS", StringComparison.InvariantCultureIgnoreCase))
				{
					items.Add(item);
				}
			}

			foreach (RadioGroupItem item in items)
			{
				rgType.Properties.Items.Remove(item);
			}

			// Integer division: the designer width of 363 becomes 181.
			rgType.Width = rgType.Width/2;
		}

		public void ToggleDialogButtonsEnabled(bool enabled)
		{
			btnOk.Enabled = enabled;
			btnCancel.Enabled = enabled;
		}

		private void OnBteDataSourceButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			using (var ofd = new OpenFileDialog())
			{
				if (ofd.ShowDialog(Parent) == DialogResult.OK)
				{
					// Writes the chosen path into the bound view object, and the binding carries
					// it into the edit box; a cancelled dialog changes nothing.
					m_DataSource.DataSource = ofd.FileName;
				}
			}
		}

		public void SetDataSource(object viewObject)
		{
			// A null argument, or any type other than ImportWorksheetViewObject, ends in an
			// ArgumentException.
			m_DataSource = viewObject as ImportWorksheetViewObject;

			if (m_DataSource == null)
				throw new ArgumentException("viewObject");

			cbmWorksheet.BindingSource = new BindingSource {DataSource = m_DataSource};
		}

		public void SetTranslatorListSource(List<ITranslatorSummary> translatorNames)
		{
			m_TranslatorNames.Clear();
			m_TranslatorNames.AddRange(translatorNames);
			// Passing false tells bound controls that the list items changed but their shape did
			// not.
			m_TranslatorBindingSource.ResetBindings(false);
		}

		public IViewInfo GetViewInfo()
		{
			// Keyed values the host reads to build the window, including a requested size of 485
			// by 310.
			return new ViewInfo
				{
					{"info://viewTypeName", "view://worksheetCreationDialog/"},
					{"info://caption", Resources.ImportIntoWorksheetViewCaption},
					{"info://requestedSize", new Size(485, 310)},
					{"info://showMaximiseBox", false},
					{"info://showMinimiseBox", false},
				};
		}

		private void OnTypeSelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_DataSource == null)
				return;

			// Stores the position, not the text. After RemoveCdsWorksheetOptions, index 0 means
			// "Import" rather than "CDS Import".
			m_DataSource.WorksheetTypeOption = rgType.SelectedIndex;
		}

		private void SetBusyState(bool showIsBusy)
		{
			// Returning early on an unchanged state keeps Animate and StopAnimate from running
			// twice for the same state.
			if (showIsBusy == m_IsShowingBusy)
				return;

			m_IsShowingBusy = showIsBusy;

			if (m_IsShowingBusy)
			{
				tlpMainLayout.Visible = false;
				// Rewinds the animation to its first frame before it restarts.
				m_Bitmap.SelectActiveFrame(FrameDimension.Time, 0);
				ImageAnimator.Animate(m_Bitmap, OnFrameChanged);
			}
			else
			{
				tlpMainLayout.Visible = true;
				ImageAnimator.StopAnimate(m_Bitmap, OnFrameChanged);
			}
		}

		private void OnFrameChanged(object o, EventArgs e)
		{
			// The frame callback can arrive off the UI thread, so the repaint is posted
			// asynchronously.
			this.SafeInvokeAsync(x => Invalidate());
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (m_IsShowingBusy)
			{
				this.SafeInvokeSync(x => PaintBusy(e));
			}
		}

		private void PaintBusy(PaintEventArgs e)
		{
			// Frame advance and drawing happen under one lock on the bitmap.
			lock (m_Bitmap)
			{
				ImageAnimator.UpdateFrames();

				// An alpha of 100 out of 255 lays a translucent white wash over the content.
				using (Brush brush = new SolidBrush(Color.FromArgb(100, 255, 255, 255)))
				{
					e.Graphics.FillRectangle(brush, DisplayRectangle);
				}

				// Centres the image: a width of 479 and a 32-pixel bitmap give an x of 239 - 16 =
				// 223.
				e.Graphics.DrawImage(m_Bitmap, new Point(Width/2 - m_Bitmap.Width/2, Height/2 - m_Bitmap.Height/2));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing the container also disposes cbmWorksheet, which was created with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private DialogTitleBar dtbTitle;
		private TableLayoutPanel tlpMainLayout;
		private ButtonEdit bteDataSource;
		private LabelControl lblCustomer;
		private LabelControl lblDataSource;
		private LabelControl lblTranslator;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;
		private LabelControl lblReference;
		private GroupBox gbImport;
		private TableLayoutPanel tlpImport;
		private LabelControl lblType;
		private RadioGroup rgType;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReference;
		private LookUpEdit lueTranslator;
		private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aevCustomer;
		private ControlBindingManager cbmWorksheet;
		private Panel panel1;
		private MarqueeProgressBarControl mpbTranslator;
		private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;

		/// <summary>
		/// The designer layout also adds the Reference and DataSource binding descriptors and hooks
		/// the type radio group's change event.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			tlpMainLayout = new TableLayoutPanel();
			lblReference = new LabelControl();
			gbImport = new GroupBox();
			tlpImport = new TableLayoutPanel();
			lblDataSource = new LabelControl();
			lblTranslator = new LabelControl();
			bteDataSource = new ButtonEdit();
			panel1 = new Panel();
			lueTranslator = new LookUpEdit();
			mpbTranslator = new MarqueeProgressBarControl();
			lblCustomer = new LabelControl();
			lblType = new LabelControl();
			rgType = new RadioGroup();
			txtReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			aevCustomer = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			dtbTitle = new DialogTitleBar();
			cbmWorksheet = new ControlBindingManager(components);
			regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			tlpMainLayout.SuspendLayout();
			gbImport.SuspendLayout();
			tlpImport.SuspendLayout();
			((ISupportInitialize)bteDataSource.Properties).BeginInit();
			panel1.SuspendLayout();
			((ISupportInitialize)lueTranslator.Properties).BeginInit();
			((ISupportInitialize)mpbTranslator.Properties).BeginInit();
			((ISupportInitialize)rgType.Properties).BeginInit();
			((ISupportInitialize)((TextEdit)txtReference).Properties).BeginInit();
			((ISupportInitialize)cbmWorksheet).BeginInit();
			SuspendLayout();
			// 
			// tlpMainLayout
			// 
			tlpMainLayout.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tlpMainLayout.ColumnCount = 3;
			tlpMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
			tlpMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tlpMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			tlpMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			tlpMainLayout.Controls.Add(lblReference, 0, 0);
			tlpMainLayout.Controls.Add(gbImport, 0, 4);
			tlpMainLayout.Controls.Add(lblCustomer, 0, 1);
			tlpMainLayout.Controls.Add(lblType, 0, 2);
			tlpMainLayout.Controls.Add(rgType, 1, 2);
			tlpMainLayout.Controls.Add(txtReference, 1, 0);
			tlpMainLayout.Controls.Add(aevCustomer, 1, 1);
			tlpMainLayout.Location = new Point(14, 60);
			tlpMainLayout.Name = "tlpMainLayout";
			tlpMainLayout.RowCount = 5;
			tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 12F));
			tlpMainLayout.RowStyles.Add(new RowStyle());
			tlpMainLayout.Size = new Size(451, 176);
			tlpMainLayout.TabIndex = 1;
			// 
			// lblReference
			// 
			lblReference.Anchor = AnchorStyles.Right;
			lblReference.Location = new Point(20, 7);
			lblReference.Name = "lblReference";
			lblReference.Size = new Size(54, 13);
			lblReference.TabIndex = 0;
			lblReference.Text = "Reference:";
			// 
			// gbImport
			// 
			tlpMainLayout.SetColumnSpan(gbImport, 3);
			gbImport.Controls.Add(tlpImport);
			gbImport.Dock = DockStyle.Fill;
			gbImport.ForeColor = Color.CornflowerBlue;
			gbImport.Location = new Point(3, 99);
			gbImport.Name = "gbImport";
			gbImport.Size = new Size(445, 74);
			gbImport.TabIndex = 6;
			gbImport.TabStop = false;
			gbImport.Text = "Import From File";
			// 
			// tlpImport
			// 
			tlpImport.ColumnCount = 2;
			tlpImport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
			tlpImport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tlpImport.Controls.Add(lblDataSource, 0, 0);
			tlpImport.Controls.Add(lblTranslator, 0, 1);
			tlpImport.Controls.Add(bteDataSource, 1, 0);
			tlpImport.Controls.Add(panel1, 1, 1);
			tlpImport.Dock = DockStyle.Fill;
			tlpImport.Location = new Point(3, 16);
			tlpImport.Name = "tlpImport";
			tlpImport.RowCount = 3;
			tlpImport.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			tlpImport.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			tlpImport.RowStyles.Add(new RowStyle());
			tlpImport.Size = new Size(439, 55);
			tlpImport.TabIndex = 0;
			// 
			// lblDataSource
			// 
			lblDataSource.Anchor = AnchorStyles.Right;
			lblDataSource.Location = new Point(6, 7);
			lblDataSource.Name = "lblDataSource";
			lblDataSource.Size = new Size(63, 13);
			lblDataSource.TabIndex = 0;
			lblDataSource.Text = "Data Source:";
			// 
			// lblTranslator
			// 
			lblTranslator.Anchor = AnchorStyles.Right;
			lblTranslator.Location = new Point(16, 34);
			lblTranslator.Name = "lblTranslator";
			lblTranslator.Size = new Size(53, 13);
			lblTranslator.TabIndex = 2;
			lblTranslator.Text = "Translator:";
			// 
			// bteDataSource
			// 
			bteDataSource.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			bteDataSource.Location = new Point(75, 3);
			bteDataSource.Name = "bteDataSource";
			bteDataSource.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			bteDataSource.Size = new Size(361, 20);
			bteDataSource.TabIndex = 1;
			// 
			// panel1
			// 
			panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			panel1.Controls.Add(lueTranslator);
			panel1.Controls.Add(mpbTranslator);
			panel1.Location = new Point(72, 30);
			panel1.Margin = new Padding(0, 3, 0, 3);
			panel1.Name = "panel1";
			panel1.Size = new Size(367, 21);
			panel1.TabIndex = 5;
			// 
			// lueTranslator
			// 
			lueTranslator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			lueTranslator.Location = new Point(3, 1);
			lueTranslator.Name = "lueTranslator";
			lueTranslator.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			lueTranslator.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("__Self", "Name1") });
			lueTranslator.Properties.DisplayMember = "__Self";
			lueTranslator.Properties.NullText = "";
			lueTranslator.Properties.NullValuePrompt = "Select a translator to convert your file.";
			lueTranslator.Properties.ShowFooter = false;
			lueTranslator.Properties.ShowHeader = false;
			lueTranslator.Properties.ShowLines = false;
			lueTranslator.Size = new Size(361, 20);
			lueTranslator.TabIndex = 0;
			// 
			// mpbTranslator
			// 
			mpbTranslator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			mpbTranslator.EditValue = "Refreshing...";
			mpbTranslator.Location = new Point(3, 0);
			mpbTranslator.Margin = new Padding(3, 0, 3, 0);
			mpbTranslator.Name = "mpbTranslator";
			mpbTranslator.Properties.ShowTitle = true;
			mpbTranslator.Size = new Size(361, 21);
			mpbTranslator.TabIndex = 4;
			mpbTranslator.Visible = false;
			// 
			// lblCustomer
			// 
			lblCustomer.Anchor = AnchorStyles.Right;
			lblCustomer.Location = new Point(24, 34);
			lblCustomer.Name = "lblCustomer";
			lblCustomer.Size = new Size(50, 13);
			lblCustomer.TabIndex = 2;
			lblCustomer.Text = "Customer:";
			// 
			// lblType
			// 
			lblType.Anchor = AnchorStyles.Right;
			lblType.Location = new Point(46, 62);
			lblType.Name = "lblType";
			lblType.Size = new Size(28, 13);
			lblType.TabIndex = 4;
			lblType.Text = "Type:";
			// 
			// rgType
			// 
			rgType.Location = new Point(80, 57);
			rgType.Name = "rgType";
			rgType.Properties.Appearance.BackColor = Color.Transparent;
			rgType.Properties.Appearance.Options.UseBackColor = true;
			rgType.Properties.Items.AddRange(new RadioGroupItem[]
				{
					new RadioGroupItem(null, "CDS Import"),
					new RadioGroupItem(null, "CDS Export"),
					new RadioGroupItem(null, "Import"),
					new RadioGroupItem(null, "Export")
				});
			rgType.Size = new Size(363, 24);
			rgType.TabIndex = 5;
			rgType.SelectedIndexChanged += OnTypeSelectedIndexChanged;
			// 
			// txtReference
			// 
			txtReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			txtReference.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,20}";
			txtReference.Location = new Point(80, 3);
			txtReference.MaskType = MaskType.RegEx;
			txtReference.Name = "txtReference";
			((TextEdit)txtReference).Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,20}";
			((TextEdit)txtReference).Properties.Mask.MaskType = MaskType.RegEx;
			((TextEdit)txtReference).Properties.Mask.ShowPlaceHolders = false;
			((TextEdit)txtReference).Properties.Mask.UseMaskAsDisplayFormat = true;
			regExMask.SetRegExMask(txtReference, "WorksheetReference");
			txtReference.SelectAllOnEnter = false;
			txtReference.ShowPlaceHolders = false;
			txtReference.Size = new Size(363, 20);
			txtReference.TabIndex = 1;
			txtReference.TextBehavior.CueBannerText = null;
			txtReference.UseMaskAsDisplayFormat = true;
			// 
			// aevCustomer
			// 
			aevCustomer.ActAsLookupOnly = true;
			aevCustomer.AddToCrmVisible = false;
			aevCustomer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			aevCustomer.Location = new Point(80, 30);
			aevCustomer.Name = "aevCustomer";
			aevCustomer.ReadOnly = false;
			aevCustomer.ShowPopupAfterAccountSearchedFailure = false;
			aevCustomer.Size = new Size(363, 21);
			aevCustomer.TabIndex = 3;
			// 
			// btnOk
			// 
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOk.Location = new Point(309, 248);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 2;
			btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(390, 248);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Cancel";
			// 
			// dtbTitle
			// 
			dtbTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			dtbTitle.BackColor = Color.FromArgb(102, 147, 207);
			dtbTitle.Description = "Import worksheet details from an external file.";
			dtbTitle.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dtbTitle.Location = new Point(0, 0);
			dtbTitle.Margin = new Padding(4);
			dtbTitle.Name = "dtbTitle";
			dtbTitle.Size = new Size(479, 50);
			dtbTitle.TabIndex = 0;
			dtbTitle.Title = "New Worksheet";
			// 
			// cbmWorksheet
			// 
			cbmWorksheet.BoundType = typeof(ImportWorksheetViewObject);
			cbmWorksheet.Descriptors.Add(new ControlBindingDescriptor(txtReference, typeof(ImportWorksheetViewObject), "Reference"));
			cbmWorksheet.Descriptors.Add(new ControlBindingDescriptor(bteDataSource, typeof(ImportWorksheetViewObject), "DataSource"));
			// 
			// ImportIntoWorksheetView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(tlpMainLayout);
			Controls.Add(dtbTitle);
			DoubleBuffered = true;
			Name = "ImportIntoWorksheetView";
			Size = new Size(479, 284);
			tlpMainLayout.ResumeLayout(false);
			tlpMainLayout.PerformLayout();
			gbImport.ResumeLayout(false);
			tlpImport.ResumeLayout(false);
			tlpImport.PerformLayout();
			((ISupportInitialize)bteDataSource.Properties).EndInit();
			panel1.ResumeLayout(false);
			((ISupportInitialize)lueTranslator.Properties).EndInit();
			((ISupportInitialize)mpbTranslator.Properties).EndInit();
			((ISupportInitialize)rgType.Properties).EndInit();
			((ISupportInitialize)((TextEdit)txtReference).Properties).EndInit();
			((ISupportInitialize)cbmWorksheet).EndInit();
			ResumeLayout(false);
		}
	}
}
