/*
 * An MMC namespace extension that adds the intermediary configuration node as a child of the API
 * service configuration node. Its attributes register the snap-in, the node type it extends and
 * the node type it publishes. OnInitialize checks the primary node, adds the image, attaches the
 * child node and hooks the unhandled-exception event.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Configuration.MmcConfiguration
{
    [SnapInSettings(Constants.ApiIntermediaryServiceRootNodeId, DisplayName = Constants.ApiIntermediaryServiceRootNodeDisplayName, Description = Constants.ApiIntermediaryServiceRootNodeDisplayDescription)]
    [ExtendsNodeType(Constants.ApiServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.ApiIntermediaryServiceConfigurationNodeId)]
    public class ApiIntermediaryServiceConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // The Guid constructor accepts the braced constant, so this compares parsed values
            // rather than strings.
            if (this.PrimaryNode.NodeType != new Guid(Constants.ApiServiceConfigurationNodeId))
            {
                // The snap-in has been extended on a node other than the API service configuration node.
                // This snap-in will not extend that node, so return.
                return;
            }
            this.SmallImages.Add(Properties.Resources.link);
            // The node uses image index 0, which is the image added above if SmallImages was empty
            // before.
            this.PrimaryNode.Children.Add(new ApiIntermediaryServiceConfigurationNode());
            // This is reached only after the primary-node check, so extending any other node type
            // never subscribes the handler.
            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
    }
}
