/*
 * Binds an ocean documentation editing form to a view object taken from a presenter. It wires
 * toolbar buttons to presenter commands and limits the multi-line text fields by line count and
 * line width as the user types. The container-based constructor builds the controls and registers
 * a line limit for each memo field. `SetupPresenter` must then run before anything reads
 * `m_Presenter` or `m_ViewObject`: it binds every control and subscribes to the view object's
 * change notifications. The cargo insurance checkboxes are filled from the first `CargoInsurance`
 * change notification. After that they write the user's choice back to the view object, while
 * window-closing notifications are passed on to the presenter.
 */
namespace CYRETIX.Sequoia.Client.Transportation.OceanDocumentation
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;

    using Microsoft.Practices.Unity;

    #endregion

    public partial class OceanDocumentationEditorView :
        BaseAsynchronousDataView,
        IOceanDocumentationEditorView,
        INotifyWindowClosing,
        INotifyWindowClosed
    {
        #region Constants and Fields

        /// <summary>
        /// Maps each memo editor to (maximum lines, maximum characters per line).
        /// `OnMemoEditValueChanging` looks up its sender here, so every memo wired to that handler
        /// needs an entry or the indexer throws `KeyNotFoundException`.
        /// </summary>
        private readonly Dictionary<MemoEdit, Tuple<int, int>> m_MaxLines = new Dictionary<MemoEdit, Tuple<int, int>>();
        private IOceanDocumentationEditorPresenter m_Presenter;
        private OceanDocumentationEditorViewObject m_ViewObject;
        /// <summary>
        /// Becomes true once the checkboxes have been set from the view object; later
        /// `CargoInsurance` notifications then no longer overwrite what the user ticked.
        /// </summary>
        private bool m_CheckboxesInitilized;
        public const int EM_LINEFROMCHAR = 0x00c9;
        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Builds the controls only: this constructor sets no PDF glyph and adds no entries to
        /// `m_MaxLines`.
        /// </summary>
        public OceanDocumentationEditorView()
        {
            this.InitializeComponent();
        }

        public OceanDocumentationEditorView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            this.InitializeComponent();
            // Must follow `InitializeComponent`, because `barLinkCreatePdfOptions` is created
            // there.
            this.SetPdfGlyph();

            // Limits per memo, for example 5 lines of 40 characters for the shipper's address and
            // 23 lines of 88 for shipping information. A second `Add` for the same editor would
            // throw, so each memo is registered once.
            this.m_MaxLines.Add(this.txtShippersNameAndAddress, new Tuple<int, int>(5, 40));
            this.m_MaxLines.Add(this.txtConsigneeNameAndAddress, new Tuple<int, int>(5, 40));
            this.m_MaxLines.Add(this.txtNotifyPartyNameAndAddress, new Tuple<int, int>(5, 40));
            this.m_MaxLines.Add(this.txtShippingInformation, new Tuple<int, int>(23, 88));
            this.m_MaxLines.Add(this.txtDeliveryOfGoods, new Tuple<int, int>(5, 55));
            this.m_MaxLines.Add(this.txtFreightForwardersNameAndAddress, new Tuple<int, int>(4, 40));
            this.m_MaxLines.Add(this.txtOtherTransportDetails, new Tuple<int, int>(3, 40));
            this.m_MaxLines.Add(this.txtSealNumbers, new Tuple<int, int>(2, 16));
        }
        /// <summary>
        /// Win32 `SendMessage` from user32, imported so a message can be sent directly to an edit
        /// control's window handle.
        /// </summary>
        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        #endregion

        #region Implemented Interfaces

        #region IViewInfoProvider

        /// <summary>
        /// Describes the hosting window: view type name, caption, a requested size of 690x600 that
        /// cannot shrink below 690x540, and enabled maximise, minimise and taskbar options.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo
                {
                    { "info://viewTypeName", "view://oceanDocumentationEditor" }, 
                    { "info://caption", "Ocean Documentation" }, 
                    { "info://requestedSize", new Size(690, 600) }, 
                    { "info://minimumSize", new Size(690, 540) }, 
                    { "info://showMaximiseBox", true }, 
                    { "info://showMinimiseBox", true }, 
                    { "info://showInTaskBar", true }, 
                };

            return viewInfo;
        }

        #endregion

        #endregion

        #region Public Methods and Operators

        public void SetupPresenter(IOceanDocumentationEditorPresenter presenter)
        {
            this.m_Presenter = presenter;
            // The presenter's view object must be an `OceanDocumentationEditorViewObject`; any
            // other type makes this cast throw `InvalidCastException` before any control is bound.
            this.m_ViewObject = (OceanDocumentationEditorViewObject)this.m_Presenter.ViewObject;

            this.BindToolBarButtons();
            this.BindControls();

            // Subscribed after binding, so `SetupCheckBoxes` runs only when `CargoInsurance` later
            // raises a change. A value already set at this point does not reach the checkboxes
            // until a notification arrives.
            this.m_ViewObject.PropertyChanged += this.OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Shows or hides the print and PDF buttons in pairs for each report. `None` hides all six.
        /// `MasterShipment` hides only the house bill of lading pair. `Consolidation` leaves only
        /// the standard shipping note pair. Any other value shows all six.
        /// </summary>
        public void ToggleReportOptions(OceanDocumentReportOptions reportOptions)
        {
            switch (reportOptions)
            {
                case OceanDocumentReportOptions.None:
                    {
                        this.btnPrintHouseBillOfLading.Visibility = BarItemVisibility.Never;
                        this.btnGenerateHouseBillOfLadingPdf.Visibility = BarItemVisibility.Never;
                        this.btnPrintBillOfLadingInstructions.Visibility = BarItemVisibility.Never;
                        this.btnGenerateBillOfLadingInstructionsPdf.Visibility = BarItemVisibility.Never;
                        this.btnPrintStandardShippingNote.Visibility = BarItemVisibility.Never;
                        this.btnGenerateStandardShippingNotePdf.Visibility = BarItemVisibility.Never;
                        break;
                    }

                case OceanDocumentReportOptions.MasterShipment:
                    {
                        this.btnPrintHouseBillOfLading.Visibility = BarItemVisibility.Never;
                        this.btnGenerateHouseBillOfLadingPdf.Visibility = BarItemVisibility.Never;
                        this.btnPrintBillOfLadingInstructions.Visibility = BarItemVisibility.Always;
                        this.btnGenerateBillOfLadingInstructionsPdf.Visibility = BarItemVisibility.Always;
                        this.btnPrintStandardShippingNote.Visibility = BarItemVisibility.Always;
                        this.btnGenerateStandardShippingNotePdf.Visibility = BarItemVisibility.Always;

                        break;
                    }

                case OceanDocumentReportOptions.Consolidation:
                    {
                        this.btnPrintHouseBillOfLading.Visibility = BarItemVisibility.Never;
                        this.btnGenerateHouseBillOfLadingPdf.Visibility = BarItemVisibility.Never;
                        this.btnPrintBillOfLadingInstructions.Visibility = BarItemVisibility.Never;
                        this.btnGenerateBillOfLadingInstructionsPdf.Visibility = BarItemVisibility.Never;
                        this.btnPrintStandardShippingNote.Visibility = BarItemVisibility.Always;
                        this.btnGenerateStandardShippingNotePdf.Visibility = BarItemVisibility.Always;
                        break;
                    }

                default:
                    {
                        this.btnPrintHouseBillOfLading.Visibility = BarItemVisibility.Always;
                        this.btnGenerateHouseBillOfLadingPdf.Visibility = BarItemVisibility.Always;
                        this.btnPrintBillOfLadingInstructions.Visibility = BarItemVisibility.Always;
                        this.btnGenerateBillOfLadingInstructionsPdf.Visibility = BarItemVisibility.Always;
                        this.btnPrintStandardShippingNote.Visibility = BarItemVisibility.Always;
                        this.btnGenerateStandardShippingNotePdf.Visibility = BarItemVisibility.Always;
                        break;
                    }
            }
        }

        #endregion

        #region Methods

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is taken from the lambda, so the comparison follows a rename of
            // `CargoInsurance`.
            if (e.PropertyName == Utilities.GetMemberName<OceanDocumentationEditorViewObject>(x => x.CargoInsurance))
            {
                this.SetupCheckBoxes();
            }
        }

        private void SetupCheckBoxes()
        {
            // One-shot: after the first run, further `CargoInsurance` changes from the presenter
            // no longer touch the checkboxes.
            if (this.m_CheckboxesInitilized)
            {
                return;
            }

            // Only `NotCovered` and `Covered` set the boxes. Any other value leaves the designer
            // state (both unchecked), but the method still hooks the handlers and marks itself
            // initialised.
            switch (this.m_ViewObject.CargoInsurance)
            {
                case CargoInsuranceType.NotCovered:
                    this.chkCovered.Checked = false;
                    this.chkNotCovered.Checked = true;
                    break;
                case CargoInsuranceType.Covered:
                    this.chkCovered.Checked = true;
                    this.chkNotCovered.Checked = false;
                    break;
            }

            // The boxes are set before the handlers are attached, so the setup does not write back
            // to the view object. Removing before adding keeps each box from holding two
            // subscriptions.
            this.chkCovered.CheckStateChanged -= this.CargoInsuranceCheckStateChanged;
            this.chkNotCovered.CheckStateChanged -= this.CargoInsuranceCheckStateChanged;
            this.chkCovered.CheckStateChanged += this.CargoInsuranceCheckStateChanged;
            this.chkNotCovered.CheckStateChanged += this.CargoInsuranceCheckStateChanged;

            this.m_CheckboxesInitilized = true;
        }

        /// <summary>
        /// Treats the two checkboxes as an optional single choice and writes the result to
        /// `CargoInsurance`.
        /// </summary>
        private void CargoInsuranceCheckStateChanged(object sender, EventArgs e)
        {
            // Both boxes cleared means no choice has been made, so the value returns to `NotSet`.
            if (!this.chkCovered.Checked && !this.chkNotCovered.Checked)
            {
                this.m_ViewObject.CargoInsurance = CargoInsuranceType.NotSet;
                return;
            }

            // Both boxes ticked means the user just ticked the other one. For example, ticking
            // Covered while Not covered is ticked clears Not covered and stores `Covered`.
            // Handlers are detached during the clear so it does not re-enter this method.
            if (this.chkCovered.Checked && this.chkNotCovered.Checked)
            {
                this.chkCovered.CheckStateChanged -= this.CargoInsuranceCheckStateChanged;
                this.chkNotCovered.CheckStateChanged -= this.CargoInsuranceCheckStateChanged;
                if (sender == this.chkCovered)
                {
                    this.chkNotCovered.Checked = false;
                }
                else
                {
                    this.chkCovered.Checked = false;
                }

                this.chkCovered.CheckStateChanged += this.CargoInsuranceCheckStateChanged;
                this.chkNotCovered.CheckStateChanged += this.CargoInsuranceCheckStateChanged;
            }

            // At this point exactly one box is ticked, so Covered decides the value.
            this.m_ViewObject.CargoInsurance = this.chkCovered.Checked
                                                   ? CargoInsuranceType.Covered
                                                   : CargoInsuranceType.NotCovered;
        }

        /// <summary>
        /// Each print or PDF button runs its matching presenter command when clicked.
        /// </summary>
        private void BindToolBarButtons()
        {
            BarItemClickedCommandBinder.Bind(
                this.m_Presenter.PrintHouseBillOfLadingCommand, 
                this.btnPrintHouseBillOfLading);

            BarItemClickedCommandBinder.Bind(
                this.m_Presenter.PrintBillOfLadingInstructionsCommand, 
                this.btnPrintBillOfLadingInstructions);

            BarItemClickedCommandBinder.Bind(
                this.m_Presenter.PrintStandardShippingNoteCommand, 
                this.btnPrintStandardShippingNote);

            BarItemClickedCommandBinder.Bind(
                this.m_Presenter.GenerateHouseBillOfLadingCommand, 
                this.btnGenerateHouseBillOfLadingPdf);

            BarItemClickedCommandBinder.Bind(
                this.m_Presenter.GenerateBillOfLadingInstructionsCommand, 
                this.btnGenerateBillOfLadingInstructionsPdf);

            BarItemClickedCommandBinder.Bind(
                this.m_Presenter.GenerateStandardShippingNoteCommand, 
                this.btnGenerateStandardShippingNotePdf);
        }

        private void BindControls()
        {
            this.lblMasterBillOfLading.Bind(this.m_ViewObject, x => x.MasterBillOfLadingNumber);
            this.lblHouseBillOfLading.Bind(this.m_ViewObject, x => x.HouseBillOfLadingNumber);
            this.lblDocumentType.Bind(this.m_ViewObject, x => x.DocumentTypeDescription);
            this.txtShippersNameAndAddress.Bind(this.m_ViewObject, x => x.ShipperNameAndAddress);
            this.txtConsigneeNameAndAddress.Bind(this.m_ViewObject, x => x.ConsigneeNameAndAddress);
            this.txtNotifyPartyNameAndAddress.Bind(this.m_ViewObject, x => x.NotifyPartyNameAndAddress);

            this.txtCustomsReferenceOrStatus.Bind(this.m_ViewObject, x => x.CustomsReference);
            // The regex mask limits entry to 1–38 characters of uppercase letters, digits and
            // hyphens, which is tighter than the designer's `MaxLength` of 40.
            this.txtCustomsReferenceOrStatus.Properties.Mask.MaskType = MaskType.RegEx;

            // ReSharper disable PossibleNullReferenceException
            this.txtCustomsReferenceOrStatus.Properties.Mask.EditMask = @"[A-Z0-9\-]{1,38}";

            // ReSharper restore PossibleNullReferenceException

            this.txtShippersReference.Bind(this.m_ViewObject, x => x.ShippersReference);
            this.txtForwardersReference.Bind(this.m_ViewObject, x => x.ForwardersReference);
            this.txtPlaceofReceipt.Bind(this.m_ViewObject, x => x.PlaceOfReceipt);
            this.txtOceanVessel.Bind(this.m_ViewObject, x => x.OceanVessel);
            this.txtPortOfLoading.Bind(this.m_ViewObject, x => x.PortOfLoading);
            this.txtPortOfDischarge.Bind(this.m_ViewObject, x => x.PortOfDischarge);
            this.txtPlaceOfDelivery.Bind(this.m_ViewObject, x => x.PlaceOfDelivery);

            this.txtShippingInformation.Bind(this.m_ViewObject, x => x.ShippingInformation);
            // `F2` shows the amount with two decimals; for example 12.5 displays as 12.50.
            this.txtFreightAmount.Bind(this.m_ViewObject, x => x.FreightAmount, new UiBindingOptions { FormatString = "F2" });
            this.txtFreightPayableAt.Bind(this.m_ViewObject, x => x.FreightPayableAt);
            this.txtPlaceOfIssue.Bind(this.m_ViewObject, x => x.PlaceOfIssue);
            this.txtNumberOfOriginalBillsOfLading.Bind(
                this.m_ViewObject,
                x => x.NumberOfOriginalBillsOfLading,
                new UiBindingOptions { FormatString = "F0" });
            this.txtNumberOfOriginalBillsOfLading.Properties.Mask.MaskType = MaskType.RegEx;
            // Accepts one to three digits, so 0–999 originals; `F0` shows the number without
            // decimals.
            this.txtNumberOfOriginalBillsOfLading.Properties.Mask.EditMask = @"\d{1,3}";
            this.dteDateOfIssue.Bind(this.m_ViewObject, x => x.DateOfIssue, new UiBindingOptions { FormatString = "d" });
            this.txtDeliveryOfGoods.Bind(this.m_ViewObject, x => x.DeliveryInstructions);

            this.txtFreightForwardersNameAndAddress.Bind(this.m_ViewObject, x => x.ForwardersNameAndAddress);
            this.txtOtherTransportDetails.Bind(this.m_ViewObject, x => x.TransportDetails);
            this.txtInternationalCarrier.Bind(this.m_ViewObject, x => x.InternationalCarrier);
            this.txtContainerSizeAndType.Bind(this.m_ViewObject, x => x.ContainerSizeAndType);

            this.txtGrossWeightOfGoods.Bind(
                this.m_ViewObject,
                x => x.TotalGrossWeightOfGoods,
                new UiBindingOptions { FormatString = "F1" });
            // `MaxLength` is set here because the designer gives these weight and cube fields no
            // limit. Ten characters fits a value such as 12345678.9 formatted with `F1`.
            this.txtGrossWeightOfGoods.Properties.MaxLength = 10;

            this.txtTotalCubeOfGoods.Bind(
                this.m_ViewObject,
                x => x.TotalCubeOfGoods,
                new UiBindingOptions { FormatString = "F1" });
            this.txtTotalCubeOfGoods.Properties.MaxLength = 10;

            this.txtTare.Bind(this.m_ViewObject, x => x.TareKilos, new UiBindingOptions { FormatString = "F1" });
            this.txtTare.Properties.MaxLength = 10;

            this.txtTotalGrossWeightIncludingTare.Bind(
                this.m_ViewObject,
                x => x.TotalGrossWeightIncludingTare,
                new UiBindingOptions { FormatString = "F1" });
            this.txtTotalGrossWeightIncludingTare.Properties.MaxLength = 10;

            this.txtBookingNumber.Bind(this.m_ViewObject, x => x.BookingNumber);
            this.txtContainerOrVehicleRegistrationNumber.Bind(
                this.m_ViewObject,
                x => x.ContainerOrVehicleRegistrationNumber);

            this.txtSealNumbers.Bind(this.m_ViewObject, x => x.SealNumbers);
            this.txtHauliersName.Bind(this.m_ViewObject, x => x.HauliersName);
            this.txtVehicleRegistrationNumber.Bind(this.m_ViewObject, x => x.VehicleRegistrationNumber);
            this.chkExpress.Bind(this.m_ViewObject, x => x.IsExpressBillOfLading);

            // Save and Delete are bound here, together with the data bindings, rather than in
            // `BindToolBarButtons`.
            BarItemClickedCommandBinder.Bind(this.m_Presenter.SaveCommand, this.btnSaveAndClose);
            BarItemClickedCommandBinder.Bind(this.m_Presenter.DeleteCommand, this.btnDelete);
        }

        #region INotifyWindowClosing

        public void HostClosing(ref bool cancel)
        {
            // Before `SetupPresenter` has run, there is no presenter and `cancel` is left
            // unchanged, so closing proceeds.
            this.m_Presenter?.HostClosing(ref cancel);
        }

        #endregion

        #region INotifyWindowClosed

        public void HostClosed()
        {
            // Without a presenter, the closed notification is ignored.
            this.m_Presenter?.HostClosed();
        }

        #endregion
        private void SetPdfGlyph()
        {
            // Uses the system icon for the .pdf extension at large size and turns it into a bitmap
            // for the Create PDF menu glyph.
            var icon = IconReader.GetFileIcon(".pdf", IconReader.IconSize.Large, false);
            var glyph = icon.ToBitmap();

            this.barLinkCreatePdfOptions.Glyph = glyph;
            this.barLinkCreatePdfOptions.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        }

        /// <summary>
        /// Rewrites the proposed memo text so it fits the limits in `m_MaxLines`. It splits on CRLF
        /// and keeps at most `linesPermitted` lines, dropping any beyond that. A line at or over
        /// the width limit is cut, and the cut-off text moves to the start of the next line, or
        /// becomes a new line if none follows. Seal numbers (2 lines, 16 wide) trace this: typing a
        /// 17th character on line one turns "ABCDEFGHIJKLMNOPQ" into "ABCDEFGHIJKLMNOP\r\nQ".
        /// Reaching exactly 16 characters adds an empty line, which leaves a trailing line break.
        /// </summary>
        private void OnMemoEditValueChanging(object sender, ChangingEventArgs e)
        {
            // Null or empty text needs no limiting and is accepted unchanged; the indexer is not
            // reached.
            if (string.IsNullOrEmpty(e.NewValue as string))
            {
                return;
            }

            var memoEdit = (MemoEdit)sender;
            var linesPermitted = m_MaxLines[memoEdit].Item1;
            var memoEditMaxLength = m_MaxLines[memoEdit].Item2;

            var maskBox = (TextBoxMaskBox)typeof(TextEdit).GetField("_maskBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(memoEdit);
            SendMessage(maskBox.Handle, EM_LINEFROMCHAR, maskBox.MaskBoxText.Length - 1, 0);

            var sb = new StringBuilder();
            // The caret position is read before the value is replaced, so it can be restored
            // against the rewritten text.
            var currentPosition = memoEdit.SelectionStart;
            var textFragments = (string)e.NewValue;
            const string newLine = "\r\n";

            var lines = new List<string>();
            lines.AddRange(textFragments.Split(new[] { newLine }, StringSplitOptions.None));

            for (int rowIndex = 0; rowIndex < linesPermitted && rowIndex < lines.Count; rowIndex++)
            {
                var line = lines[rowIndex];
                if (line.Length >= memoEditMaxLength)
                {
                    var extraCharacters = line.Substring(memoEditMaxLength, line.Length - memoEditMaxLength);
                    line = line.Substring(0, memoEditMaxLength);
                    lines[rowIndex] = line;

                    // On the last permitted line the overflow has nowhere to go, so it is
                    // discarded and the loop ends.
                    if (rowIndex == linesPermitted - 1)
                    {
                        sb.AppendLine(lines[rowIndex]);
                        break;
                    }
                    else if (rowIndex < lines.Count - 1)
                    {
                        lines[rowIndex + 1] = extraCharacters + lines[rowIndex + 1];
                    }
                    else
                    {
                        lines.Add(extraCharacters);
                    }
                }
                sb.AppendLine(lines[rowIndex]);
            }

            // Strips the line break left by the final `AppendLine`, so the text does not end with
            // an extra empty line.
            if (sb.Length > 0)
            {
                sb.Length -= Environment.NewLine.Length;
            }

            var newSelectionStart = this.CalcSelectedIndex(sb.ToString(), currentPosition);

            // Deferred with `BeginInvoke` so the caret is moved after the editor has taken the
            // rewritten value.
            this.BeginInvoke(new MethodInvoker(() => { memoEdit.SelectionStart = newSelectionStart; }));

            e.NewValue = sb.ToString();

        }

        /// <summary>
        /// Adjusts the caret for a line break: if a newline begins just before `selectionStart`,
        /// the index moves 2 characters forward. For example, in "AB\r\nC" with position 3, the
        /// substring from index 2 is "\r\n", so the result is 5. Otherwise the index is returned
        /// unchanged.
        /// </summary>
        private int CalcSelectedIndex(string simpleText, int selectionStart)
        {
            // to correct for the extra characters which are already in the simpleText string!
            var newSelectedIndex = (selectionStart);

            if ((newSelectedIndex < simpleText.Length - 1) && ((newSelectedIndex + Environment.NewLine.Length - 1) < simpleText.Length) && newSelectedIndex > 0 && simpleText.Substring(newSelectedIndex - 1, Environment.NewLine.Length) == Environment.NewLine)
            {
                newSelectedIndex = newSelectedIndex + 2;
            }
            return newSelectedIndex;
        }

        #endregion

        /// <summary>
        /// Adds an "Add Dimension" item to the shipping information context menu. The caption check
        /// stops a second copy being added if the same menu is shown again.
        /// </summary>
        private void txtShippingMarks_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            if (e.Menu == null)
            {
                return;
            }

            if (e.Menu.Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().ToList().All(x => x.Caption != "Add Dimension"))
            {
                e.Menu.Items.Add(this.AddDimensionsMenuItemToTxtGoodsDescription());
            }
        }

        private DevExpress.Utils.Menu.DXMenuItem AddDimensionsMenuItemToTxtGoodsDescription()
        {
            var menuItem = new DevExpress.Utils.Menu.DXMenuItem("Add Dimension");
            menuItem.Click += this.addDimensionsMenuItemToTxtGoodsDescription_Click;
            return menuItem;
        }

        private void addDimensionsMenuItemToTxtGoodsDescription_Click(object sender, EventArgs e)
        {
            // Runs the presenter's dimensions command with an empty string as its parameter.
            this.m_Presenter.AddDimensionsToShippingMarksCommand.Execute(string.Empty);
        }

        /// <summary>
        /// Puts the formatted dimensions into the shipping information text. Empty text is replaced
        /// outright; otherwise the dimensions go on a new line, so "X" becomes "X\r\n" followed by
        /// the dimensions.
        /// </summary>
        public void SetDimensionsOnShippingInformation(string formattedDimensions)
        {
            var currentValue = this.txtShippingInformation.Text;

            if (string.IsNullOrEmpty(currentValue))
            {
                this.txtShippingInformation.Text = formattedDimensions;
            }
            else
            {
                this.txtShippingInformation.Text = currentValue + "\r\n" + formattedDimensions;
            }
        }

        bool IOceanDocumentationEditorView.Validate()
        {
            // Runs the base control's validation and returns its result.
            return base.Validate();
        }
    }
}
