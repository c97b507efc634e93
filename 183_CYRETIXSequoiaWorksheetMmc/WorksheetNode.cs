// Written for the build: the node that WorksheetSnapIn adds below the service configuration node (no file of the first
// commit holds it); it hosts the translator registration page in the panel host view, as the other service nodes do.
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Configuration.PanelHost;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
    [Serializable]
    [NodeType("{482E2417-35B4-4D4E-841D-71D503C2B028}")]
    public class WorksheetNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public WorksheetNode()
        {
            DisplayName = "Worksheet Service Configuration";
            ImageIndex = 0;
            SelectedImageIndex = 0;

            HostedPresenters = new List<IMmcHostedPresenter> { new WorksheetRegistrationPresenter(this) };

            ViewDescriptions.Add(new FormViewDescription { DisplayName = "Worksheet Translators", ControlType = typeof(PanelHostView) });
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}
