using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization
{
    /// <summary>
    /// Defines an <see cref="IIcsDeclarationSanitiser"/> for the routing Countries.
    /// </summary>
    public class IcsRoutingCountriesSanitiser : IIcsDeclarationSanitiser
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsRoutingCountriesSanitiser"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The provider used to create domain entities.</param>
        public IcsRoutingCountriesSanitiser(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region Implementation of IIcsDeclarationSanitiser

        /// <summary>
        /// Determines the order of Declaration sanitiser execution. Must be greater or equal to 0.
        /// </summary>
        public int Priority
        {
            get
            {
                // Must execute after the header is created otherwise the header will be overriden by the sanitiser.
                return 400;
            }
        }

        /// <summary>
        /// Configures whether the current <see cref="IIcsDeclarationSanitiser"/> needs to be executed as part of the validation process.
        /// </summary>
        public bool ExecuteSanitiserWhenValidating
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Performs a sanitisation of the supplied <see cref="IcsDeclarationViewObject"/>.
        /// </summary>
        /// <param name="viewObjectToSanitise">View Object to sanitise.</param>
        public void Sanitise(IcsDeclarationViewObject viewObjectToSanitise)
        {
            if (viewObjectToSanitise.RoutingCountries != null && viewObjectToSanitise.RoutingCountries.Any())
            {
                foreach (var house in viewObjectToSanitise.Houses)
                {
                    if (house.RoutingCountries != null && house.RoutingCountries.Any())
                    {
                        house.WrappedEntity.GoodsShipment.RoutingCountries = new System.Collections.Generic.List<IIcsRoutingCountry>();
                        foreach (var routingCountry in house.RoutingCountries)
                        {
                            house.WrappedEntity.GoodsShipment.RoutingCountries.Add(routingCountry.WrappedEntity);
                        }
                    }
                    else
                    {
                        // Map the header routing countries to those in house consignment.
                        MapHeaderRoutingCountriesToHouseRoutingCountries(house, viewObjectToSanitise.RoutingCountries);
                    }
                }
            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Maps the header routing countries to the specified house.
        /// </summary>
        private void MapHeaderRoutingCountriesToHouseRoutingCountries(IcsHouseConsignmentViewObject house,
            BindingList<IcsDeclarationHeaderRoutingCountriesViewObject> routingCountries)
        {
            house.WrappedEntity.GoodsShipment.RoutingCountries = new System.Collections.Generic.List<IIcsRoutingCountry>();
            foreach (var routingCountry in routingCountries)
            {
                var routingCountryEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsRoutingCountry>();
                routingCountryEntity.Country = routingCountry.Country;
                routingCountryEntity.SequenceNumber = routingCountry.Order;
                house.WrappedEntity.GoodsShipment.RoutingCountries.Add(routingCountryEntity);
            }
        }
        #endregion Private Methods
    }
}
