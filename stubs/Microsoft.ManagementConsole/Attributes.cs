// Stand-in for the MMC 3.0 host API (Microsoft.ManagementConsole): the registration attributes and installer of a snap-in.
using System;
using System.Configuration.Install;

namespace Microsoft.ManagementConsole
{
    /// <summary>Registers a class as a snap-in under the given snap-in Guid.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string guid) { Guid = new Guid(guid); }
        public Guid Guid { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Vendor { get; set; }
        public string Version { get; set; }
        public string ConfigurationFile { get; set; }
        public bool UseCustomHelp { get; set; }
    }

    /// <summary>Gives the node type Guid of a scope or result node class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NodeTypeAttribute : Attribute
    {
        public NodeTypeAttribute(string guid) { Guid = new Guid(guid); }
        public Guid Guid { get; private set; }
        public string Description { get; set; }
    }

    /// <summary>Registers a node type that extension snap-ins may extend.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PublishesNodeTypeAttribute : Attribute
    {
        public PublishesNodeTypeAttribute(string guid) { Guid = new Guid(guid); }

        /// <summary>Publishes the node type a node class names in its NodeType attribute.</summary>
        public PublishesNodeTypeAttribute(Type nodeClass)
        {
            var nodeType = (NodeTypeAttribute)GetCustomAttribute(nodeClass, typeof(NodeTypeAttribute));
            if (nodeType == null) throw new ArgumentException(nodeClass.FullName + " has no NodeType attribute.", "nodeClass");
            Guid = nodeType.Guid;
            Description = nodeType.Description;
        }
        public Guid Guid { get; private set; }
        public string Description { get; set; }
    }

    /// <summary>Installs the snap-ins of an assembly; the MMC host reads the attributes above at installation.</summary>
    public class SnapInInstaller : Installer
    {
    }
}

namespace Microsoft.ManagementConsole.Advanced
{
    /// <summary>Registers a namespace extension for the node type with the given Guid.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ExtendsNodeTypeAttribute : Attribute
    {
        public ExtendsNodeTypeAttribute(string guid) { Guid = new Guid(guid); }
        public Guid Guid { get; private set; }
    }
}
