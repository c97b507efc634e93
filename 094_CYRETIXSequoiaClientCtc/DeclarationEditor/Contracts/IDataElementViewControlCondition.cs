namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    /// <summary>
    /// Interface to implement the control condition for a single control.
    /// </summary>
    public interface IDataElementViewControlCondition
    {
        /// <summary>
        /// Gets the tag of the control for example H2
        /// </summary>
        string Tag { get; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        bool IsReadOnly { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is optional.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is optional; otherwise, <c>false</c>.
        /// </value>
        bool IsOptional { get; set; }
    }
}
