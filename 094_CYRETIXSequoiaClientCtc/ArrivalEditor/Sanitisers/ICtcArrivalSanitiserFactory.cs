namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Sanitisers
{
    using System.Collections.Generic;

    /// <summary>
    /// Interface for the CTC arrival sanitiser factory.
    /// </summary>
    public interface ICtcArrivalSanitiserFactory
    {
        /// <summary>
        /// Method to get a list of sanitisers.
        /// </summary>
        /// <returns>List of ICtcArrivalSanitisers.</returns>
        IList<ICtcArrivalSanitiser> GetArrivalSanitisers();
    }
}
