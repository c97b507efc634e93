namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

    /// <summary>
    /// Provides a contract for the individual offline export party changed behaviour classes.
    /// To add behaviours to the declaration when party data is changed, inherit from this interface and add 
    /// this to the <see cref="ICdsPartyChangedBehaviourFactory.GetPartyChangedBehaviours"/> list.
    /// </summary>
    public interface ICdsPartyChangedBehaviour
    {
        /// <summary>
        /// Implemented by derived types to determine what to do when the offline export party data has changed
        /// </summary>
        /// <param name="partyChangedMetaData">Contains meta data about the party that has changed</param>
        void ManagePartyChanged(IPartyChangedMetaData partyChangedMetaData);

        /// <summary>
        /// Sets up the individual behaviour
        /// </summary>
        /// <param name="cdsDeclarationViewObject">The offline export declaration view object to manage</param>
        void SetupBehaviour(CdsDeclarationViewObject cdsDeclarationViewObject);

        /// <summary>
        /// Implemented by derived types to specify declaration types that should not have
        /// defaults applied when a party becomes changed.
        /// </summary>
        IList<Guid> NotApplicableDeclarationTypeIds { get; }
    }
}
