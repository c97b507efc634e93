namespace CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs
{
    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

    /// <summary>
    /// Client Code to initialise and create an ICtcArrival.
    /// </summary>
    public interface ICtcArrivalInitialiser
    {
        /// <summary>
        /// Method to Initialise the CtcArrival.
        /// </summary>
        /// <returns>The ICtcArrival instance.</returns>
        ICtcArrival InitialiseCtcArrival();
        void InitialiseArrivalViewObject(CtcArrivalViewObject viewObject);
    }
}
