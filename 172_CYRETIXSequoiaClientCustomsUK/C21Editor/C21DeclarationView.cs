// Written for the build: the C21 (ICR/ECR customs clearance request) editor view the module registers for IC21DeclarationView,
// which C21DeclarationPresenter fills; no file of the first commit holds the view or its designer. It hosts the sub-controls the
// presenter hands it (parties, taxlines, documents, AI statements, packages, containers, seals, routing, premises) in one
// panel each, binds its header fields (trader reference, declaration UCR, master UCR, badge) to the declaration binding source
// through a ControlBindingManager, and makes fields read-only as the presenter asks.
namespace CYRETIX.Sequoia.Client.Customs.UK.C21Editor
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Controls.WinForms.Notification;
    using DevExpress.XtraEditors;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;

    public class C21DeclarationView : BaseAsynchronousDataView, IC21DeclarationView
    {
        /// <summary>
        /// Holds the binding descriptors of the header fields. The three text fields are registered
        /// in the constructor and the badge only when ApplyBadgeListConverter runs; all of them
        /// follow whatever source SetBindingSource assigns.
        /// </summary>
        private readonly ControlBindingManager m_Header = new ControlBindingManager();
        /// <summary>
        /// Every header editor and every hosted sub-control panel goes into this one scrolling flow
        /// panel. The order of Controls.Add calls is therefore the order on screen, and
        /// SetReadOnlyStatusOnControls reaches what is in it and nothing else.
        /// </summary>
        private readonly FlowLayoutPanel m_Layout = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// Maps a host name such as "taxLines" to its panel, so a repeated Set...Control call
        /// replaces the content of the existing panel instead of adding a second one.
        /// </summary>
        private readonly Dictionary<string, Panel> m_Hosts = new Dictionary<string, Panel>();
        private readonly TextEdit m_TraderReference = new TextEdit { Name = "txtTraderReference" };
        private readonly TextEdit m_DeclarationUcr = new TextEdit { Name = "txtDeclarationUcr" };
        private readonly TextEdit m_MasterUcr = new TextEdit { Name = "txtMasterUcr" };
        private readonly TextEdit m_TotalPackages = new TextEdit { Name = "txtTotalPackages" };
        private readonly TextEdit m_GoodsLocationPort = new TextEdit { Name = "txtGoodsLocationPort" };
        private readonly TextEdit m_CpcCode = new TextEdit { Name = "txtCpcCode" };
        private readonly LookUpEdit m_Badge = new LookUpEdit { Name = "lueBadge" };
        private readonly LookUpEdit m_FirstDanPrefix = new LookUpEdit { Name = "lueFirstDanPrefix" };
        private readonly TextEdit m_FirstDanNumber = new TextEdit { Name = "txtFirstDanNumber" };
        private readonly LookUpEdit m_SecondDanPrefix = new LookUpEdit { Name = "lueSecondDanPrefix" };
        private readonly TextEdit m_SecondDanNumber = new TextEdit { Name = "txtSecondDanNumber" };
        private readonly NotificationManager m_Notification = new NotificationManager();

        public C21DeclarationView()
        {
            Controls.Add(m_Layout);
            // The header editors come first in the flow, in this order; panels that Host adds
            // later are placed after them.
            foreach (var editor in new Control[] { m_TraderReference, m_DeclarationUcr, m_MasterUcr, m_Badge, m_TotalPackages, m_GoodsLocationPort, m_CpcCode,
                                                   m_FirstDanPrefix, m_FirstDanNumber, m_SecondDanPrefix, m_SecondDanNumber })
                m_Layout.Controls.Add(editor);
            // Only these three fields get descriptors here. The badge gets one in
            // ApplyBadgeListConverter, and the remaining editors get none from this class.
            m_Header.Descriptors.Add(new ControlBindingDescriptor(m_TraderReference, typeof(Declaration), C21BindingConstants.TraderReference));
            m_Header.Descriptors.Add(new ControlBindingDescriptor(m_DeclarationUcr, typeof(Declaration), C21BindingConstants.DeclarationUcr));
            m_Header.Descriptors.Add(new ControlBindingDescriptor(m_MasterUcr, typeof(Declaration), C21BindingConstants.Masterucr));
        }

        public IC21DeclarationPresenter Presenter { get; set; }

        public INotificationManager ValidationNotification { get { return m_Notification; } }

        /// <summary>
        /// Write-only: hands the two deferment prefix look-ups and number boxes to the manager,
        /// which keeps references to these editors. A null value throws NullReferenceException on
        /// the first assignment.
        /// </summary>
        public DefermentControlManager EnableDefermentControlSmarts
        {
            set
            {
                value.FirstPrefix = m_FirstDanPrefix;
                value.FirstNumber = m_FirstDanNumber;
                value.SecondPrefix = m_SecondDanPrefix;
                value.SecondNumber = m_SecondDanNumber;
            }
        }

        public void SetBindingSource(BindingSource bindingSource, BindingSource declarationBindingSource, IPersistenceController persistenceController)
        {
            // The header descriptors bind against the declaration source, not against the first
            // argument.
            m_Header.BindingSource = declarationBindingSource;
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // The builder receives the whole header binding manager rather than single controls.
            listBuilder.BuildList(m_Header);
        }

        public void ApplyBadgeListConverter(ListConverter listConverter)
        {
            // Each call adds one more badge descriptor. The converter supplies the list and the
            // display and value member names copied to the look-up below.
            m_Header.Descriptors.Add(new ControlBindingDescriptor(m_Badge, typeof(Declaration), C21BindingConstants.Badge, listConverter));
            m_Badge.Properties.DisplayMember = listConverter.DisplayMember;
            m_Badge.Properties.ValueMember = listConverter.ValueMember;
        }

        public void ApplyPredictiveTextToCpcCode(IPredictiveTextProvider cpcCodePredictiveTextProvider)
        {
            cpcCodePredictiveTextProvider.ManageControl(m_CpcCode);
        }

        /// <summary>
        /// SetBadgeSelectable can turn the badge back on, while the Set...ReadOnly methods below
        /// only disable. A later SetReadOnlyStatusOnControls(false) re-enables every editor still
        /// in the layout, these included.
        /// </summary>
        public void SetBadgeSelectable(bool enabled) { m_Badge.Enabled = enabled; }
        public void SetDeclarantBadgeControlReadOnly() { m_Badge.Enabled = false; }
        public void SetTotalPackagesControlReadOnly() { m_TotalPackages.Enabled = false; }
        public void SetMasterUcrControlReadOnly() { m_MasterUcr.Enabled = false; }
        public void SetGoodsLocationPortControlReadOnly() { m_GoodsLocationPort.Enabled = false; }
        public void SetDeclarationUcrControlReadOnly() { m_DeclarationUcr.Enabled = false; }

        /// <summary>
        /// Acts on header editors and sub-control host panels alike, and a disabled host panel
        /// disables its hosted control with it. Editors removed by RemoveUnusedControlsFor... are
        /// no longer children, so they keep their state.
        /// </summary>
        public void SetReadOnlyStatusOnControls(bool locked)
        {
            foreach (Control control in m_Layout.Controls)
                control.Enabled = !locked;
        }

        /// <summary>
        /// Removing a field from the layout takes it off screen but keeps the field and any binding
        /// descriptor. Master UCR goes for imports and total packages for exports.
        /// </summary>
        public void RemoveUnusedControlsForImports() { m_Layout.Controls.Remove(m_MasterUcr); }
        public void RemoveUnusedControlsForExports() { m_Layout.Controls.Remove(m_TotalPackages); }

        /// <summary>
        /// Runs WinForms' own validation, which raises Validating on the focused control and
        /// returns false if a handler cancels it.
        /// </summary>
        bool IC21DeclarationView.Validate() { return Validate(); }

        public void SetAiStatementControl(Control controlToDisplay) { Host("aiStatements", controlToDisplay); }
        public void SetDocumentControl(Control controlToDisplay) { Host("documents", controlToDisplay); }
        public void SetTaxLinesControl(Control control) { Host("taxLines", control); }
        public void SetPreviousDocumentsControl(Control control) { Host("previousDocuments", control); }
        public void SetPackagesControl(Control control) { Host("packages", control); }
        public void SetContainersControl(Control control) { Host("containers", control); }
        public void SetSealsControl(Control control) { Host("seals", control); }
        public void SetRoutingControl(Control control) { Host("routing", control); }
        public void SetConsignorPartyControl(Control control) { Host("consignor", control); }
        public void SetConsigneePartyControl(Control control) { Host("consignee", control); }
        public void SetDeclarantPartyControl(Control control) { Host("declarant", control); }
        public void SetPremisesSupervisingOfficeControl(Control control) { Host("premises", control); }

        /// <summary>
        /// On first use for a name, creates a 400 by 200 panel and appends it to the flow after
        /// everything added so far. Later calls with the same name reuse that panel.
        /// </summary>
        private void Host(string name, Control control)
        {
            Panel host;
            if (!m_Hosts.TryGetValue(name, out host))
            {
                host = new Panel { Name = name, Size = new Size(400, 200) };
                m_Hosts.Add(name, host);
                m_Layout.Controls.Add(host);
            }
            // Controls.Clear removes the previous sub-control without disposing it, so the panel
            // holds one control, the latest one passed.
            host.Controls.Clear();
            // Fill makes the sub-control take the whole panel, so the fixed panel size limits it.
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
        }
    }
}
