/*
 * Defines the console's root scope node, an installer class and the snap-in that creates that
 * node. The snap-in's initialization adds an icon and then sets a new RootNode as its root, whose
 * ImageIndex of 0 points at that icon.
 */
using System;
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.MmcFramework
{
    /// <summary>
    /// This node type GUID is the same string the snap-in publishes below, so the two must be kept
    /// identical.
    /// </summary>
    [NodeType("{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}", Description = "Sequoia Management Console")]
    public class RootNode : Microsoft.ManagementConsole.ScopeNode
    {
        public RootNode()
        {
            this.DisplayName = "Sequoia Management Console";
        	this.ImageIndex = 0;
        }
        
    }
    
    /// <summary>
    /// RunInstaller(true) lets installer tools such as InstallUtil find this class and register the
    /// snap-in.
    /// </summary>
    [RunInstaller(true)]
    public class RootNodeInstaller : SnapInInstaller
    {
        public RootNodeInstaller() 
        {
        }
    }
    
    /// <summary>Defines the root snap-in for the application.</summary>
    [SnapInSettings("{BF28D7F5-CB3A-42fe-9FF5-5D6D92131DB2}", 
        DisplayName="Sequoia Management Console", Description="Sequoia Management Console")]
    [PublishesNodeType("{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}", Description ="Sequoia Management Console")]
    public class RootNodeSnapIn : SnapIn
    {
        public RootNodeSnapIn()
        {
        }
        
				
		/// <summary>Called when this class is first initialised.</summary>
        protected override void OnInitialize()
        {
            // This is the only image added here, so it takes index 0, the index RootNode uses.
            this.SmallImages.Add(global::CYRETIX.Sequoia.MmcFramework.Properties.Resources.computer); 
	        this.RootNode = new RootNode();
        }
    }
}
