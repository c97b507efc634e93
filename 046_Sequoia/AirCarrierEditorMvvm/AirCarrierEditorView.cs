using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm{
/// <summary>
///   Form providing UI for adding, modifying and deleting AirCarrier entities on the server.
/// </summary>
public partial class AirCarrierEditorView : UserControl,
                                             IAirCarrierEditorView{
	private bool m_IsShowingBusy;

	private readonly Bitmap m_Bitmap;
	private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

	/// <summary>
	///   Initializes a new instance of the <see cref="AirCarrierEditorView" /> class.
	/// </summary>
	public AirCarrierEditorView(IUnityContainer unityContainer){
		this.InitializeComponent();

		m_Bitmap = Resources.BusyAnimation;

		if (!this.DesignMode){
			txtCountry.SetupControl(unityContainer);
		}
	}

	#region Implementation of IViewInfoProvider

	public IViewInfo GetViewInfo() {
		IViewInfo viewInfo = new ViewInfo();

		viewInfo.Add("info://caption", Resources.AirCarrierEditorViewCaption);
		viewInfo.Add("info://requestedSize", new Size(547, 470));
		viewInfo.Add("info://viewTypeName", "AirCarrierEditor");

		return viewInfo;
	}

	#endregion

	#region Implementation of IEntityEditorView

	/// <summary>
	///   Gets a reference to the presenter that manages the application logic for this form.
	/// </summary>
	protected IAirCarrierEditorPresenter Presenter { get; private set; }

	/// <summary>
	///   Sets the binding source.
	/// </summary>
	/// <param name="source"> The source for databinding. </param>
	public void SetBindingSource(object source) {
		cbmAirCarrier.BindingSource = new BindingSource {DataSource = source};
		var viewObject = (AirCarrierEditorViewObject)source;
		cbmAirCarrier.Descriptors.Get(txtCode).DataConverter.Editability = viewObject.IsNew ?
		                                                                                    Editability.Editable :
		                                                                                    Editability.ReadOnly;
	}

	/// <summary>
	///   Sets the presenter.
	/// </summary>
	/// <param name="presenter"> The presenter managing the application logic of this form. </param>
	public void SetPresenter(IAirCarrierEditorPresenter presenter) {
		this.Presenter = presenter;
		this.BindControlCommands();
		this.txtCountry.BindButtonEditLookup(bteCountryName);
	}

	/// <summary>
	///   Binds the underlying control commands to the presenter's Commands.
	/// </summary>
	public void BindControlCommands() {
		this.BindCommand(this.Presenter.NewCommand, this.tbnNew);
		this.BindCommand(this.Presenter.SaveCommand, this.tbnSave);
		this.BindCommand(this.Presenter.DeleteCommand, this.tbnDelete);
	}

	/// <summary>
	///   Binds the given command to the given underlying UI button item.
	/// </summary>
	/// <param name="commandToBind"> The command to bind. </param>
	/// <param name="buttonToBind"> The button item to which to bind the command. </param>
	private void BindCommand(ICommand commandToBind, BarButtonItem buttonToBind) {
		if (commandToBind == null){
			return;
		}

		BarItemClickedCommandBinder.Bind(commandToBind,
		                                 buttonToBind,
		                                 b => this.cbmAirCarrier.BindingSource.Current);
	}

	/// <summary>
	///   Validates this instance.
	/// </summary>
	/// <returns> true if this instance is valid; otherwise, false. </returns>
	bool IAirCarrierEditorView.Validate() {
		return this.Validate();
	}

	#endregion

	#region INotifyWindowClosing Members

	/// <summary>
	///   Called when main form is closing.
	/// </summary>
	/// <param name="cancel"> if set to <c>true</c> [cancel]. </param>
	public void HostClosing(ref bool cancel) {
		this.Presenter.HostClosing(ref cancel);
	}

	#endregion

	#region INotifyWindowClosed Members

	/// <summary>
	///   Called when main form is closed.
	/// </summary>
	public void HostClosed() {
		this.Presenter.HostClosed();
	}

	#endregion

	/// <summary>
	///   Disables the natural key fields.
	/// </summary>
	public void DisableNaturalKeyFields() {
		this.cbmAirCarrier.Descriptors.Get(this.txtCode).ViewDescriptor.DataConverter.Editability = Editability.ReadOnly;
	}

	#region Busy Indicator

	/// <summary>
	///   Gets or sets a value indicating whether this instance is busy.
	/// </summary>
	/// <value> <c>true</c> if this instance is busy; otherwise, <c>false</c> . </value>
	public bool IsBusy {
		get => m_IsShowingBusy;
        set => this.SafeInvokeSync(x => SetBusyState(value));
	}

	/// <summary>
	///   Sets the state of the busy.
	/// </summary>
	/// <param name="showIsBusy"> if set to <c>true</c> [show is busy]. </param>
	private void SetBusyState(bool showIsBusy) {
		if (showIsBusy == m_IsShowingBusy){
			return;
		}

		m_IsShowingBusy = showIsBusy;

		if (m_IsShowingBusy){
			m_Bitmap.SelectActiveFrame(FrameDimension.Time, 0);
			ImageAnimator.Animate(m_Bitmap, OnFrameChanged);
			this.tlpAirCarrierDetail.Visible = false;
			this.tlpAirCarrierKey.Visible = false;
		} else {
			this.tlpAirCarrierDetail.Visible = true;
			this.tlpAirCarrierKey.Visible = true;
			ImageAnimator.StopAnimate(m_Bitmap, OnFrameChanged);
		}

		this.Enabled = !m_IsShowingBusy;
	}

	/// <summary>
	///   Called when [frame changed].
	/// </summary>
	/// <param name="o"> The o. </param>
	/// <param name="e"> The e. </param>
	private void OnFrameChanged(object o, EventArgs e) {
        this.SafeInvokeAsync(x => Invalidate());
	}

	/// <summary>
	///   Handles the <see cref="System.Windows.Forms.Control.Paint" /> event.
	/// </summary>
	/// <param name="e">A <see cref="System.Windows.Forms.PaintEventArgs" /> that contains the event data. </param>
	protected override void OnPaint(PaintEventArgs e) {
        this.SafeInvokeDelegate(() => {
                                             try{
                                                 base.OnPaint(e);

                                                 if (m_IsShowingBusy){
                                                     PaintBusy(e);
                                                 }
                                             } catch (Exception ex){
                                                 InvokePaintException(ex);
                                             }
                                         });
	}

	protected override void OnPaintBackground(PaintEventArgs pevent) {
		try {
			base.OnPaintBackground(pevent);
		} catch (Exception ex) {
			InvokePaintException(ex);
		}
	}

	private void InvokePaintException(Exception ex) {
		Logger.Info("A painting exception occured.", ex);

		ResetExceptionState(this);

        this.SafeInvokeAsync(x => x.Refresh());
	}

	private void ResetExceptionState(Control control) {
		try {
			Logger.Warn("Trying to correct BIG RED X problem!");

			this.GetType().InvokeMember("SetState", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this,
			                             new object[] {0x400000, false});

			Logger.Warn("Fix applied...");
		} catch (Exception ex) {
			Logger.Error("An error occured when attempting to fix the BIG RED X problem", ex);
		}

	}

	/// <summary>
	///   Paints the busy.
	/// </summary>
	/// <param name="e"> The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data. </param>
	private void PaintBusy(PaintEventArgs e) {
		lock (m_Bitmap){
			ImageAnimator.UpdateFrames();

			using (var shader = new SolidBrush(Color.FromArgb(100, 255, 255, 255))){
				e.Graphics.FillRectangle(shader, this.DisplayRectangle);
			}

			e.Graphics.DrawImage(m_Bitmap, new Point(this.Width/2 - m_Bitmap.Width/2, this.Height/2 - m_Bitmap.Height/2));
		}
	}

	#endregion
} 
}
