namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides a contract for a factory that is responsible for fetching and returning a list of ICdsPartyChangedBehaviour instances.
    /// </summary>
    public interface ICdsPartyChangedBehaviourFactory
    {
        /// <summary>
        /// Returns a list of <see cref="ICdsPartyChangedBehaviour"/> to allow the view object builder to setup any offline export party changed behaviours
        /// </summary>
        /// <returns>A list of <see cref="ICdsPartyChangedBehaviour"/> instances.</returns>
        IList<ICdsPartyChangedBehaviour> GetPartyChangedBehaviours();
    }
}
