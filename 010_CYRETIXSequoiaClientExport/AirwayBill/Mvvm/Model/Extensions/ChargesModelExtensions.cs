/*
 * Copies a charges model onto a domain charges entity, creating the entity and any missing
 * other-charge entries through the provider. Matching properties are injected first. PrintAsAgreed
 * and the eight fixed other-charge slots are then handled explicitly.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class ChargesModelExtensions
    {
        #region Methods

        internal static ICharges MapToDomainObject(
            this ChargesModel chargesInformationModel, ICharges charges, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (charges == null)
            {
                charges = domainEntitiesProvider.CreateSequoiaEntity<ICharges>();
            }

            // ValueInjecter copies properties with matching name and type; the fields below need
            // handling beyond that.
            charges.InjectFrom(chargesInformationModel);

            // The model value is nullable; null keeps whatever PrintAsAgreed the domain entity
            // already had.
            if (chargesInformationModel.PrintAsAgreed != null)
            {
                charges.PrintAsAgreed = chargesInformationModel.PrintAsAgreed.Value;
            }

            // OtherCharges must hold at least eight entries, or the indexing throws. Entry i goes
            // to OtherCharge{i+1}, so OtherCharges[0] maps to OtherCharge1.
            charges.OtherCharge1 = MapOtherCharge(
                chargesInformationModel.OtherCharges[0], charges.OtherCharge1, domainEntitiesProvider);

            charges.OtherCharge2 = MapOtherCharge(
                chargesInformationModel.OtherCharges[1], charges.OtherCharge2, domainEntitiesProvider);

            charges.OtherCharge3 = MapOtherCharge(
                chargesInformationModel.OtherCharges[2], charges.OtherCharge3, domainEntitiesProvider);

            charges.OtherCharge4 = MapOtherCharge(
                chargesInformationModel.OtherCharges[3], charges.OtherCharge4, domainEntitiesProvider);

            charges.OtherCharge5 = MapOtherCharge(
                chargesInformationModel.OtherCharges[4], charges.OtherCharge5, domainEntitiesProvider);

            charges.OtherCharge6 = MapOtherCharge(
                chargesInformationModel.OtherCharges[5], charges.OtherCharge6, domainEntitiesProvider);

            charges.OtherCharge7 = MapOtherCharge(
                chargesInformationModel.OtherCharges[6], charges.OtherCharge7, domainEntitiesProvider);

            charges.OtherCharge8 = MapOtherCharge(
                chargesInformationModel.OtherCharges[7], charges.OtherCharge8, domainEntitiesProvider);

            return charges;
        }

        /// <summary>
        /// Reuses the existing domain other charge when present, so its identity is kept, and only
        /// overwrites its matching properties.
        /// </summary>
        private static IOtherCharge MapOtherCharge(
            OtherChargeModel otherChargeModel, IOtherCharge otherCharge, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (otherCharge == null)
            {
                otherCharge = domainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            }

            otherCharge.InjectFrom(otherChargeModel);

            return otherCharge;
        }

        #endregion
    }
}
