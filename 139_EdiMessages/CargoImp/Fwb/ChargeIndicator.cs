namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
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
        Collect,

        /// <summary>
        /// The names 186's FwbCvdPopulator uses (written for the build): prepaid charges are not paid at destination, collect ones are.
        /// </summary>
        NotPaidInDestination = Prepaid,
        PaidInDestination = Collect
    }
}
