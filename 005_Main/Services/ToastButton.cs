using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Describes an individual button to display on the toast.
    /// </summary>
    public class ToastButton : IToastButtonInfo
    {
        #region Properties
        /// <summary>
        /// Returns the image to use for the button.
        /// </summary>
        public Image ButtonImage
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the tool tip to use for the button.
        /// </summary>
        public string ToolTip
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the route string of the event to publish when the button is clicked.
        /// </summary>
        public string EventName
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the payload object to publish with the event on this button.
        /// </summary>
        public object EventPayload
        {
            get;
            set;
        }
        #endregion
    }
}
