namespace CYRETIX.Sequoia.Client.Infrastructure.PartyControl
{
    using CYRETIX.Sequoia.Client.Interface.PartyControl;

    using Microsoft.Practices.Unity;
    using System;

    /// <summary>
    /// The PartyPresenterFactory
    /// </summary>
    public class PartyPresenterFactory : IPartyPresenterFactory
    {
        /// <summary>
        /// The m_UnityContainer
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Initialises a new instance of the <see cref="PartyPresenterFactory"/> class.
        /// </summary>
        /// <param name="unityContainer">The unityContainer<see cref="IUnityContainer"/></param>
        public PartyPresenterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The CreatePartyPresenter
        /// </summary>
        /// <param name="partyViewObject">The partyViewObject<see cref="IPartyViewObject"/></param>
        /// <param name="partyCaption">The partyCaption<see cref="string"/></param>
        /// <param name="tag">The tag<see cref="string"/></param>
        /// <param name="readOnly">The readOnly<see cref="bool"/></param>
        /// <param name="addToCrmDelegate">The addToCrmDelegate<see cref="Func{IPartyViewObject, IPartyViewObject}"/></param>
        /// <returns>The <see cref="IPartyPresenter"/></returns>
        public IPartyPresenter CreatePartyPresenter(IPartyViewObject partyViewObject, string partyCaption, string tag, bool readOnly, Func<IPartyViewObject, IPartyViewObject> addToCrmDelegate)
        {
            var presenter = m_UnityContainer.Resolve<IPartyPresenter>();
            presenter.SetBindingSource(partyViewObject);
            presenter.SetAddToCrmFunction(addToCrmDelegate);
            presenter.SetPartyType(partyCaption, tag);
            presenter.SetReadOnly(readOnly);
            return presenter;
        }

        /// <summary>
        /// The CreatePartyContactDetailsPresenter
        /// </summary>
        /// <param name="partyViewObject">The partyViewObject<see cref="IPartyViewObject"/></param>
        /// <param name="partyContactDetailsViewObject">The partyContactDetailsViewObject<see cref="IPartyContactDetailsViewObject"/></param>
        /// <param name="partyCaption">The partyCaption<see cref="string"/></param>
        /// <param name="tag">The tag<see cref="string"/></param>
        /// <param name="readOnly">The readOnly<see cref="bool"/></param>
        /// <returns>The <see cref="IPartyPresenter"/></returns>
        public IPartyPresenter CreatePartyContactDetailsPresenter(IPartyViewObject partyViewObject, IPartyContactDetailsViewObject partyContactDetailsViewObject, string partyCaption, string tag, bool readOnly)
        {
            var presenter = m_UnityContainer.Resolve<IPartyPresenter>();
            presenter.SetBindingSource(partyViewObject, partyContactDetailsViewObject, PartyControlType.ContactOnly);
            presenter.SetPartyType(partyCaption, tag);
            presenter.SetReadOnly(readOnly);
            return presenter;
        }

        /// <summary>
        /// The CreatePartyAddressAndContactDetailsPresenter
        /// </summary>
        /// <param name="partyViewObject">The partyViewObject<see cref="IPartyViewObject"/></param>
        /// <param name="partyContactDetailsViewObject">The partyContactDetailsViewObject<see cref="IPartyContactDetailsViewObject"/></param>
        /// <param name="partyCaption">The partyCaption<see cref="string"/></param>
        /// <param name="tag">The tag<see cref="string"/></param>
        /// <param name="readOnly">The readOnly<see cref="bool"/></param>
        /// <returns>The <see cref="IPartyPresenter"/></returns>
        public IPartyPresenter CreatePartyAddressAndContactDetailsPresenter(IPartyViewObject partyViewObject, IPartyContactDetailsViewObject partyContactDetailsViewObject, string partyCaption, string tag, bool readOnly)
        {
            var presenter = m_UnityContainer.Resolve<IPartyPresenter>();
            presenter.SetBindingSource(
                partyViewObject,
                partyContactDetailsViewObject,
                PartyControlType.AddressAndContact);
            presenter.SetPartyType(partyCaption, tag);
            presenter.SetReadOnly(readOnly);
            return presenter;
        }
    }
}
