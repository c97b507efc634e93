using System;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Represents the arguments required to raise the PromptCustomResponse event.
    /// </summary>
    public class PromptCustomResponseArgs
    {
        /// <summary>
        /// Gets or set the result of the prompt custom message dialog.
        /// </summary>
        public int ActionResult { get; set; }

        /// <summary>
        /// Gets or sets whether CheckBox is checked.
        /// </summary>
        public Boolean IsCheckBoxChecked { get; set; }
    }
}
