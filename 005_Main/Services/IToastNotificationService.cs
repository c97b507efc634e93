using System.Collections.Generic;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Interface for toast notification services.
    /// </summary>
    /// <remarks>
    /// When <see cref="PopupToast(string,string,Image,IList{IToastButtonInfo},string,object)"/> is called.  An event
    /// of the supplied name (or the button record firing the event if selected).  With the event payload as a parameter
    /// </remarks>
    public interface IToastNotificationService
    {
        /// <summary>
        /// Popups the toast.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="message">The message.</param>
        /// <param name="messageIcon">The message icon.</param>
        /// <param name="buttonDetails">The button details.</param>
        /// <param name="defaultEventName">The default name of the fire if not button is selected- i.e. the default button.</param>
        /// <param name="eventPayload">The data to send along with the event when fired.</param>
        void PopupToast(string caption, string message, Image messageIcon, IList<IToastButtonInfo> buttonDetails, string defaultEventName, object eventPayload);
    }
}
