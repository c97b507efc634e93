/*
 * Writes a consignee view model onto an air waybill address entity, creating the address and its
 * FWB part on demand. It returns the address so the caller can store it back on the header.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    using Omu.ValueInjecter;

    internal static class ConsigneeModelExtensions
    {
        internal static IAirWaybillAddress MapToDomainObject(this ConsigneeModel consigneeModel,
            IAirWaybillAddress consigneeAddress, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (consigneeAddress == null)
            {
                consigneeAddress = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
            }

            consigneeAddress.FreeText = consigneeModel.NameAndAddressFreeText;
            // When the model has no FWB data, the entity's existing FwbData is left untouched;
            // otherwise matching properties are copied into it.
            if (consigneeModel.FwbData != null)
            {
                if (consigneeAddress.FwbData == null)
                    consigneeAddress.FwbData = domainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
                consigneeAddress.FwbData.InjectFrom(consigneeModel.FwbData);
            }
            return consigneeAddress;
        }
    }
}
