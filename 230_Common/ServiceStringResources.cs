using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Common.Resources
{
    [SuppressMessage("CYRETIX.All.CodeAnalysis", "CYRETIX28030:DoNotDuplicateResourceFiles", Justification = "Duplicating resources here is a bad thing")]
    public static class ServiceStringResources
    {
        ///<summary>
        /// "The Sequoia Service Host is created."
        ///</summary>
        public static readonly string ServiceHostCreated = ServiceResources.ServiceHostCreated;

        ///<summary>
        /// "The Sequoia Service Host has started."
        ///</summary>
        public static readonly string ServiceHostStarted = ServiceResources.ServiceHostStarted;

        ///<summary>
        /// "The Sequoia Service Host is starting."
        ///</summary>
        public static readonly string ServiceHostStarting = ServiceResources.ServiceHostStarting;

        ///<summary>
        /// "The Sequoia Service Host has stopped."
        ///</summary>
        public static readonly string ServiceHostStopped = ServiceResources.ServiceHostStopped;

        ///<summary>
        /// "The Sequoia Service Host is stopping"
        ///</summary>
        public static readonly string ServiceHostStopping = ServiceResources.ServiceHostStopping;
    }
}
