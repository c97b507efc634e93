/*
 * Loads the configuration snap-in through the example host, which writes the snap-in's type and
 * display name, then its node tree, to a text writer. The test compares that text line by line.
 */
using System;
using System.IO;
using Microsoft.ManagementConsole;
using SnapInExample;
using Xunit;

namespace Backend.Tests.SnapIns
{
    [Collection("Windows Forms")]
    public class SnapInExampleTests
    {
        [Fact]
        public void The_example_loads_the_enterprise_configuration_snap_in_below_the_node_it_extends_and_lists_its_nodes()
        {
            var output = new StringWriter();
            var host = new SnapInHost(output);

            SnapInBase snapIn = host.Load("ConfigurationSnapIn");
            host.PrintTree(snapIn);

            // Each tree level is indented two more spaces than its parent. The final empty element
            // appears because the output ends with a newline and StringSplitOptions.None keeps the
            // empty tail.
            Assert.Equal(new[]
            {
                "Snap-in CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.ConfigurationSnapIn: Sequoia Enterprise Configuration",
                "Sequoia Management Console",
                "  Sequoia Enterprise Configuration",
                ""
            }, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }
    }
}
