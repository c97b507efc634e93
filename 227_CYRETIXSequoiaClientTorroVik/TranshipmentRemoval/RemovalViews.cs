// Written for the build: the transhipment removal (TSR) and inter-airport removal (IAR) editors that TorroVikModule registers for
// ITranshipmentRemovalView and IInterAirportRemovalView; no file of the commit declares them. Each shows the removal's lookup
// fields: typing a code and pressing Enter (or the field's "..." button) runs the presenter's lookup command with that text;
// Send and Print C1 run the presenter's commands with the removal; Validate checks the fields the view holds.
namespace CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval
{
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Keeps the Removal given to SetBindingObject and hands that same object to the Send and Print
    /// C1 commands. Port of shipment is the only field filled from it, and the only one checked
    /// through the presenter when focus leaves it.
    /// </summary>
    public class TranshipmentRemovalView : UserControl, ITranshipmentRemovalView
    {
        private readonly ErrorProvider m_ErrorProvider = new ErrorProvider();
        private readonly TextBox txtOnwardCarrier, txtDestinationAirport, txtDestinationCountry, txtPortOfShipment, txtCurrency;
        private readonly Button btnSend, btnPrintC1;
        /// <summary>
        /// Null until SetBindingObject runs, so clicking Send or Print C1 before then executes
        /// their commands with null.
        /// </summary>
        private Removal m_Removal;

        public TranshipmentRemovalView()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true, Name = "layout" };
            // Each command is read through a lambda when the lookup fires, not now, because
            // Presenter is still null during construction. Passing true makes the command receive
            // EventArgs<string> around the trimmed text, while port of shipment below passes the
            // plain string.
            txtOnwardCarrier = RemovalViewLayout.AddLookupRow(layout, "Onward carrier", () => Presenter.LookupOnwardCarrierCommand, true);
            txtDestinationAirport = RemovalViewLayout.AddLookupRow(layout, "Destination airport", () => Presenter.LookupDestinationAirportCommand, true);
            txtDestinationCountry = RemovalViewLayout.AddLookupRow(layout, "Destination country", () => Presenter.LookupDestinationCountryCommand, true);
            txtPortOfShipment = RemovalViewLayout.AddLookupRow(layout, "Port of shipment", () => Presenter.LookupShipmentPortCommand, false);
            txtCurrency = RemovalViewLayout.AddLookupRow(layout, "Currency", () => Presenter.LookupCurrencyCommand, true);
            // When the presenter returns false, Cancel is set, which keeps focus in the box and
            // makes ValidateChildren in Validate return false. Presenter must therefore be set
            // before focus can leave this box.
            txtPortOfShipment.Validating += (s, e) => e.Cancel = !Presenter.OnPortOfShipmentValidated(txtPortOfShipment.Text.Trim());

            btnSend = new Button { Text = "Send", Name = "btnSend" };
            btnPrintC1 = new Button { Text = Resources.C1ReportCaption, Name = "btnPrintC1" };
            btnSend.Click += (s, e) => Presenter.SendCommand.Execute(m_Removal);
            btnPrintC1.Click += (s, e) => Presenter.PrintC1ReportCommand.Execute(m_Removal);
            // With RightToLeft flow, Send is added first and sits at the right edge, with Print C1
            // to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnSend);
            buttons.Controls.Add(btnPrintC1);
            // WinForms docks in reverse z-order, so the button strip, added last, takes the bottom
            // edge first and the Fill table gets the space above it.
            Controls.Add(layout);
            Controls.Add(buttons);
            Size = new Size(520, 260);
            Text = Resources.TranshipmentRemovalCaption;
            Name = "TranshipmentRemovalView";
        }

        public ITranshipmentRemovalPresenter Presenter { get; set; }

        /// <summary>
        /// Only the port of shipment code is copied into its box; the other boxes keep whatever
        /// text they already have.
        /// </summary>
        public void SetBindingObject(Removal removalToBind)
        {
            m_Removal = removalToBind;
            txtPortOfShipment.Text = removalToBind.TranshipmentShipmentPortCode;
        }

        /// <summary>
        /// Hides Control.Validate. It passes only when every child's Validating handler accepts and
        /// the port of shipment box has no error text, so an indicator set by
        /// SetPortOfShipmentErrorIndicator blocks validation until it is set to an empty string.
        /// </summary>
        public new bool Validate()
        {
            return ValidateChildren() && string.IsNullOrEmpty(m_ErrorProvider.GetError(txtPortOfShipment));
        }

        public void SelectFirstControl()
        {
            txtOnwardCarrier.Select();
        }

        public void EnableDisableDestinationPort(bool enable)
        {
            txtDestinationAirport.Enabled = enable;
        }

        public void EnableDisableDestinationCountry(bool enable)
        {
            txtDestinationCountry.Enabled = enable;
        }

        /// <summary>
        /// Locks the five text boxes and Send; Print C1 stays enabled, so the report can still be
        /// printed.
        /// </summary>
        public void SetControlReadOnly()
        {
            foreach (var box in new[] { txtOnwardCarrier, txtDestinationAirport, txtDestinationCountry, txtPortOfShipment, txtCurrency })
                box.ReadOnly = true;
            btnSend.Enabled = false;
        }

        public void SetPortOfShipmentErrorIndicator(string text)
        {
            m_ErrorProvider.SetError(txtPortOfShipment, text);
        }
    }

    /// <summary>The label, text box and "..." button of one lookup field of the removal editors.</summary>
    internal static class RemovalViewLayout
    {
        /// <summary>
        /// Adds the label, text box and button in that order, so in the three-column table each
        /// call fills one row. The box name is "txt" plus the caption with spaces removed and case
        /// kept, for example "Port of shipment" becomes "txtPortofshipment".
        /// </summary>
        internal static TextBox AddLookupRow(TableLayoutPanel layout, string caption, System.Func<ICommand> command, bool eventArgs)
        {
            var box = new TextBox { Width = 160, Name = "txt" + caption.Replace(" ", string.Empty) };
            var button = new Button { Text = "...", Width = 24 };
            System.Action lookup = () =>
            {
                string text = box.Text.Trim();
                command().Execute(eventArgs ? (object)new EventArgs<string>(text) : text);
            };
            // Enter in the box and a click on "..." run the same lookup, and each reads the box
            // text at that moment.
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) lookup(); };
            button.Click += (s, e) => lookup();
            layout.Controls.Add(new Label { Text = caption, AutoSize = true });
            layout.Controls.Add(box);
            layout.Controls.Add(button);
            return box;
        }
    }
}

namespace CYRETIX.Sequoia.Client.TorroVik.InterAirportRemoval
{
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval;

    /// <summary>
    /// Holds the BindingSource given to SetViewData rather than a single removal, so Send and Print
    /// C1 pass whatever item is Current at click time, or null before SetViewData runs. Its lookups
    /// pass plain strings.
    /// </summary>
    public class InterAirportRemovalView : UserControl, IInterAirportRemovalView
    {
        private readonly TextBox txtAirport, txtShed, txtAirCarrier;
        private readonly Button btnSend, btnPrintC1;
        private BindingSource m_RemovalData;

        public InterAirportRemovalView()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true, Name = "layout" };
            txtAirport = RemovalViewLayout.AddLookupRow(layout, "Airport", () => Presenter.LookupAirportCommand, false);
            txtShed = RemovalViewLayout.AddLookupRow(layout, "Shed", () => Presenter.LookupShedCommand, false);
            txtAirCarrier = RemovalViewLayout.AddLookupRow(layout, "Air carrier", () => Presenter.LookupAirCarrierCommand, false);

            btnSend = new Button { Text = "Send", Name = "btnSend" };
            btnPrintC1 = new Button { Text = Resources.C1ReportCaption, Name = "btnPrintC1" };
            btnSend.Click += (s, e) => Presenter.SendCommand.Execute(m_RemovalData == null ? null : m_RemovalData.Current);
            btnPrintC1.Click += (s, e) => Presenter.PrintC1ReportCommand.Execute(m_RemovalData == null ? null : m_RemovalData.Current);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnSend);
            buttons.Controls.Add(btnPrintC1);
            Controls.Add(layout);
            Controls.Add(buttons);
            Size = new Size(480, 200);
            Text = Resources.InterAirportRemovalCaption;
            Name = "InterAirportRemovalView";
        }

        public IInterAirportRemovalPresenter Presenter { get; set; }

        public void SetViewData(BindingSource agentInventoryData, BindingSource removalData)
        {
            m_RemovalData = removalData;
        }

        public void SelectFirstControl()
        {
            txtAirport.Select();
        }

        public new bool Validate()
        {
            return ValidateChildren();
        }

        public void SetControlReadOnly()
        {
            txtAirport.ReadOnly = txtShed.ReadOnly = txtAirCarrier.ReadOnly = true;
            btnSend.Enabled = false;
        }
    }
}
