/*
 * Defines a leaf scope node that shows the job reference format form for one organisation. It sets
 * the caption and icon and registers the form view with the organisation node as its tag.
 */
using System;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Configuration.Properties;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.JobReference
{
    [Serializable]
    [NodeType("{2398B296-1F37-4D48-92BC-369AE295F699}")]
    public class JobReferenceNode : ScopeNode 
    {
        public JobReferenceNode(ConfigurationNode configurationNode)
        {
            DisplayName = Resources.JobReferenceFormatCaption;

            ImageIndex = EnterpriseManagementSnapInConstants.ImgJobReferenceFormatNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgJobReferenceFormatNode;

            var view = new FormViewDescription
                           {
                               DisplayName = Resources.JobReferenceFormatCaption,
                               ControlType = typeof(JobReferenceUserControl),
                               Tag = configurationNode.OrganisationNode
                           };

            ViewDescriptions.Add(view);

            // The single form view just added is the default one.
            ViewDescriptions.DefaultIndex = 0;
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // No children, so the node is a leaf.
            return new Collection<ScopeNode>();
        }
    }
}
