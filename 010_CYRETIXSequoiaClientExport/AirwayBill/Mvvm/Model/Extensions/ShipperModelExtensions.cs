/*
 * Copies a shipper model onto a domain address entity, creating the entity through the provider
 * when none is passed.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class ShipperModelExtensions
    {
        #region Methods

        internal static IAirWaybillAddress MapToDomainObject(
            this ShipperModel shipperModel, IAirWaybillAddress shipperAddress, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (shipperAddress == null)
            {
                shipperAddress = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
            }

            // FreeText is overwritten from NameAndAddressFreeText on every call.
            shipperAddress.FreeText = shipperModel.NameAndAddressFreeText;

            // FwbData is injected only when the model has it; the domain child is created first if
            // missing, and a null model part leaves it untouched.
            if (shipperModel.FwbData != null)
            {
                if (shipperAddress.FwbData == null)
                {
                    shipperAddress.FwbData = domainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
                }

                shipperAddress.FwbData.InjectFrom(shipperModel.FwbData);
            }

            return shipperAddress;
        }

        #endregion
    }
}
