using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    /// <summary>
    /// Class containing XML elements and attributes used in the WindowsPositionService
    /// </summary>
    class WindowsPositionServiceConstants
    {
        /// <summary>
        /// URI to identify the position of the windows
        /// </summary>
        public const string Uri = "stream://$User//WindowsPositionService";
        public const string WindowsNodeName = "windows";
        public const string WindowNodeName = "window";
        public const string IdAttributeName = "id";
        public const string LeftAttributeName = "left";
        public const string TopAttributeName = "top";
        public const string WidthAttributeName = "width";
        public const string HeightAttributeName = "height";
    }
}
