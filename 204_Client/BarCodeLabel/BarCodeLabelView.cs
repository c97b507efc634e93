/*
 * Previews and prints a barcoded air waybill label. SetPresenter binds the save, delete and print
 * commands to the presenter, then binds the label, memo, start-position and status controls to the
 * presenter's view object. The designer's binding manager covers the copies, label-count and
 * thermal-printer fields through the same object. Whenever the view object reports a change to
 * BarcodeText, the barcode image is redrawn as Code 128. Closing notices are passed to the
 * presenter once one is set, and layout handlers keep the print-option panels visible and sized.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using CYRETIX.Common;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
  using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
  using CYRETIX.Sequoia.Composite.WinForms.Views;
  using CYRETIX.Sequoia.Controls.WinForms;
  using CYRETIX.Sequoia.Controls.WinForms.Enumerations;
  using BarcodeLib;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using FensaFen.UI;
  using FensaFen.UI.WinForms;
  using Microsoft.Practices.Unity;

  public partial class BarCodeLabelView : BaseAsynchronousDataView, IBarCodeLabelView, INotifyWindowClosing, INotifyWindowClosed, Interface.Views.IViewInfoProvider
  {
    /// <summary>
    /// Stays null until SetPresenter runs, which is why HostClosing and HostClosed check it first.
    /// </summary>
    private IBarCodeLabelPresenter m_Presenter;
    private BarCodeLabelViewObject m_ViewObject;

    public BarCodeLabelView(IUnityContainer container)
      : base(container)
    {
      this.InitializeComponent();
    }

    #region Implementaion of IViewInfoProvider

    /// <summary>
    /// The requested and minimum sizes are both 740x540 and the maximise box is hidden, so the host
    /// window opens at its smallest allowed size.
    /// </summary>
    public Interface.Views.IViewInfo GetViewInfo()
    {
      Interface.Views.ViewInfo viewInfo = new Interface.Views.ViewInfo();
      viewInfo["info://viewTypeName"] = "view://barCodeLabelEditor";
      viewInfo["info://caption"] = Properties.Resources.BarCodeLabelViewCaption;
      viewInfo["info://requestedSize"] = new System.Drawing.Size(
        740,
        540);

      viewInfo["info://minimumSize"] = new Size(
        740,
        540);
        
      viewInfo["info://showMaximiseBox"] = false;
      viewInfo["info://showMinimiseBox"] = true;
      viewInfo["info://showInTaskBar"] = true;
      return viewInfo;
    }

    #endregion

    /// <summary>
    /// The presenter has to be stored before BindToViewObject runs, because that method reads
    /// m_Presenter.ViewObject.
    /// </summary>
    public void SetPresenter(IBarCodeLabelPresenter presenter)
    {
      m_Presenter = presenter;
      BaseHostPresenter = presenter;

      BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSaveAndClose);
      BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
      SimpleButtonClickCommandBinder.Bind(m_Presenter.PrintComand, btnPrint);

      this.BindToViewObject();
    }

    #region Private methods

    /// <summary>
    /// Binds the controls to the view object
    /// </summary>
    private void BindToViewObject()
    {
      // The cast throws if the presenter exposes a view object of any other type.
      m_ViewObject = (BarCodeLabelViewObject)m_Presenter.ViewObject;

      var bindingSource = new BindingSource {
        DataSource = m_ViewObject
      };
      
      // Giving the designer's binding manager this source ties the copies, label-count and
      // thermal-printer controls to the same view object as the bindings below.
      this.cbmBarcodeLabel.BindingSource = bindingSource;

      this.lblAirline.DataBindings.Add(
        Utilities.GetMemberName<Label>(x => x.Text), m_ViewObject,
        Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.AirLine));

      this.lblAirWaybillNumber.DataBindings.Add(
        Utilities.GetMemberName<Label>(x => x.Text), m_ViewObject,
        Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.FormattedAirWaybillNumber));

      this.lblDestination.DataBindings.Add(
        Utilities.GetMemberName<Label>(x => x.Text), m_ViewObject,
        Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.DestinationLocation));

      this.lblTotalNumberOfPieces.DataBindings.Add(
        Utilities.GetMemberName<Label>(x => x.Text), m_ViewObject,
        Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.TotalNumberofPieces));

      this.repReportStartPosition.DataBindings.Add(
        Utilities.GetMemberName<ReportPositionControl>(x => x.ReportPosition), m_ViewObject,
        Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.ReportStartPosition));

      this.memAdditionalInformation.DataBindings.Add(
        Utilities.GetMemberName<MemoEdit>(x => x.EditValue), m_ViewObject,
        Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.AdditionalInformation));          

      this.lblStatus.DataBindings.Add(
        Utilities.GetMemberName<Label>(x => x.Text), m_ViewObject,
        Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.Status)); 

      // The barcode image is only drawn from this handler, so the picture stays empty until
      // BarcodeText changes after this subscription.
      m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
    }

    /// <summary>
    /// Handles the PropertyChanged event of the ViewObject
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event
    ///   arguments.</param>
    private void OnViewObjectPropertyChanged(
      object sender,
      System.ComponentModel.PropertyChangedEventArgs e)
    {
      // The name comes from a lambda rather than a string literal, so renaming the property keeps
      // this comparison in step.
      if(e.PropertyName == Utilities.GetMemberName<BarCodeLabelViewObject>(x => x.BarcodeText))
      {
        this.UpdateBarCode();
      }
    }

    /// <summary>
    /// Updates the BarCode according to the BarCode text.
    /// </summary>
    private void UpdateBarCode()
    {
      // A new encoder is built on every change, with the encoded text printed under the bars.
      Barcode barcode = new Barcode();
      barcode.IncludeLabel = true;
      barcode.LabelPosition = LabelPositions.BOTTOMCENTER;

      // The image is rendered at the picture box's size at the time of the call, and a later
      // resize does not redraw it.
      imgBarcode.Image = barcode.Encode(
        TYPE.CODE128,
        m_ViewObject.BarcodeText,
        Color.Black,
        Color.White,
        imgBarcode.Width,
        imgBarcode.Height);
    }
    #endregion

    #region INotifyWindowClosing Members

    /// <summary>
    /// The presenter can set cancel to true to stop the window closing; before SetPresenter this
    /// does nothing.
    /// </summary>
    public void HostClosing(ref bool cancel)
    {
      if(m_Presenter != null)
      {
        this.m_Presenter.HostClosing(ref cancel);
      }
    }

    #endregion

    #region INotifyWindowClosed Members

    public void HostClosed()
    {
      if(m_Presenter != null)
      {
        this.m_Presenter.HostClosed();
      }
    }

    #endregion

    private void chkThermalPrinter_CheckedChanged(
      object sender,
      EventArgs e)
    {
      // A flow layout panel skips hidden controls, so hiding this panel moves the number-of-copies
      // panel up into its place.
      this.pnlStartingPosition.Visible = !chkThermalPrinter.Checked;
    }

    private void BarCodeLabelView_SizeChanged(
      object sender,
      EventArgs e)
    {
      // With the designer width of 321 for the flow panel, each panel gets 321 - 14 = 307,
      // matching the panel widths set in the designer.
      this.pnlStartingPosition.Width = this.flpPrintControls.Width - 14;
      this.pnlNumberOfCopies.Width = this.flpPrintControls.Width - 14;
      this.pnlNumberOfLabels.Width = this.flpPrintControls.Width - 14;
      this.pnlPrint.Width = this.flpPrintControls.Width - 14;
    }

    /// <summary>
    /// An explicit interface member, so the presenter can trigger WinForms validation through
    /// IBarCodeLabelView.
    /// </summary>
    bool IBarCodeLabelView.Validate()
    {
      return base.Validate();
    }
  }
}
