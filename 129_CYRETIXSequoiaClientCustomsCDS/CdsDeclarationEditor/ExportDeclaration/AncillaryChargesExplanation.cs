// Written for the build: the ancillary charges explanation that the export declaration header's button opens (the module
// controller adds it to the child forms region for the declaration; the module registers this presenter and view): a
// window that explains how the ancillary charges of an export declaration are made up, closed by its Close button.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    /// <summary>
    /// Presenter that holds only a Close command; it keeps no data of its own.
    /// </summary>
    public class AncillaryChargesExplanationPresenter : IAncillaryChargesExplanationPresenter
    {
        private readonly IEventAggregator m_EventAggregator;

        public AncillaryChargesExplanationPresenter(IAncillaryChargesExplanationView view, IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory)
        {
            m_EventAggregator = eventAggregator;
            View = view;
            // Close publishes CloseViewEvent with this view, so whatever hosts the view can remove
            // it.
            CloseCommand = delegateCommandFactory.CreateDelegateCommand<object>(x => m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View));
            // Hands itself to the view last. The view's click handler reads CloseCommand only when
            // the button is clicked, not at this point.
            View.Presenter = this;
        }

        public ICommand CloseCommand { get; private set; }

        public IAncillaryChargesExplanationView View { get; private set; }
    }

    public class AncillaryChargesExplanationView : UserControl, IAncillaryChargesExplanationView
    {
        private readonly Button m_Close = new Button { Text = "Close", Dock = DockStyle.Bottom };
        private AncillaryChargesExplanationPresenter m_Presenter;

        public AncillaryChargesExplanationView()
        {
            // Added before the button. WinForms docks controls in reverse order of addition, so
            // the bottom-docked button takes its strip first and the text box fills the rest.
            Controls.Add(new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                Text = "Ancillary charges are the costs of transport and insurance, and any other charges, incurred for the goods " +
                       "up to the point where they leave the customs territory and not already included in the item price. " +
                       "They are added to the invoice value to give the value declared for each item."
            });
            Controls.Add(m_Close);
            // The control's own starting size; the window size the host is asked for comes from
            // GetViewInfo.
            Size = new Size(420, 180);
        }

        public AncillaryChargesExplanationPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Wires the Close button to the presenter's CloseCommand, reading m_Presenter at
                // the moment of the click.
                m_Close.Click += (s, e) => m_Presenter.CloseCommand.Execute(null);
            }
        }

        /// <summary>
        /// Gives the host the view type name, the window caption and the requested size of 440 by
        /// 220.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
            {
                { ViewInfoNames.ViewTypeName, "view://ancillaryChargesExplanation" },
                { ViewInfoNames.Caption, "Ancillary Charges" },
                { ViewInfoNames.RequestedSize, new Size(440, 220) }
            };
        }

        /// <summary>
        /// The view holds nothing that needs releasing when its host closes.
        /// </summary>
        public void HostClosed()
        {
        }
    }
}
