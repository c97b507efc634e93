namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    /// <summary>
    /// Flight Terminating Information Charge Indicator Values.
    /// </summary>
    public enum ChargeIndicator
    {
        /// <summary>
        /// Prepaid Indicator.
        /// </summary>
        Prepaid,

        /// <summary>
        /// Collect Indicator.
        /// </summary>
        Collect
    }
}
