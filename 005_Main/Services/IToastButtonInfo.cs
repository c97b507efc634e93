using System.Drawing;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IToastButtonInfo
    {
        #region Properties

        /// <summary>
        /// Gets or sets the button image.
        /// </summary>
        /// <value>The button image.</value>
        Image ButtonImage { get; set; }

        /// <summary>
        /// Gets or sets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        string ToolTip { get;   set; }

        /// <summary>
        /// Gets or sets the name of event to fire.
        /// </summary>
        /// <value>The name of the event to fire.</value>
        string EventName { get; set; }

        /// <summary>
        /// Gets or sets the event payload.
        /// </summary>
        /// <value>The event payload - i.e. the data to pass on the event.</value>
        object EventPayload {get;set;}
        #endregion



    }
}
