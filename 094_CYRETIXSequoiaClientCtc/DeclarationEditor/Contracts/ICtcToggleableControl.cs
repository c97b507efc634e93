namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    /// <summary>
    /// The interface for a Ctc Toggleable Control.
    /// </summary>
    public interface ICtcToggleableControl
    {
        /// <summary>
        /// Gets the tag.
        /// </summary>
        string Tag { get; }
        
        /// <summary>
        /// Toggles the optional state of the control.
        /// </summary>
        /// <param name="isOptional">if set to <c>true</c> [is optional].</param>
        void ToggleOptionalState(bool isOptional);
        
        /// <summary>
        /// Toggles the control's read only state.
        /// </summary>
        /// <param name="isEditable">if set to <c>true</c> [is editable].</param>
        void ToggleReadOnlyState(bool isEditable);
    }
}
