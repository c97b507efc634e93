namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    /// <summary>
    /// Defines a Cargo Imp FWB Rate Description Element.
    /// </summary>
    public interface IDescriptionTypeElement
    {
        /// <summary>
        /// Builds the element for the message.
        /// </summary>
        /// <returns>The element as a string.</returns>
        string BuildElement();
    }
}
