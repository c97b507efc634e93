using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Mpe.Quanebex.Constants;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    /// <summary>
    /// Populates the data of a <see cref="CuscarBgmSegment"/>
    /// </summary>
    internal static class CuscarBgmSegmentPopulator
    {
        #region BgmSegment

        /// <summary>
        /// Populates a <see cref="CuscarBgmSegment"/> using data from an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="segment">The segment to populate.</param>
        /// <param name="quanebexInventory">The entity providing the data.</param>
        internal static void PopulateBgmSegmentFromQuanebexInventory(CuscarBgmSegment segment, IQuanebexInventory quanebexInventory)
        {
            segment.AirWaybillNumber = quanebexInventory.AirWaybillPrefix.Trim() + quanebexInventory.AirWaybillMaster.Trim();
            segment.CreationDateTime = EdiMessageDateTimeConverter.DateTimeToEdi(quanebexInventory.CreatedOn, DateTimeFormat.Date);
            segment.HouseBillNumber = (quanebexInventory.AirWaybillHouse ?? string.Empty).Trim();
            segment.SplitNumber = (quanebexInventory.AirWaybillSplitReference ?? string.Empty).Trim();
            segment.IsMaster = false;
            switch(quanebexInventory.ConsignmentCategoryId.ToString().ToUpperInvariant())
            {
                case ConsignmentCategory.MasterConsignment:
                    segment.IsMaster = true;
                    break;
                case ConsignmentCategory.PreArrivalMasterConsignment:
                    segment.IsMaster = true;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Populates a <see cref="CuscarFrxBgmSegment"/> using data from an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="segment">The segment to populate.</param>
        /// <param name="quanebexInventory">The entity providing the data.</param>
        internal static void PopulateBgmSegmentFromQuanebexInventory(CuscarFrxBgmSegment segment, IQuanebexInventory quanebexInventory)
        {
            segment.AirWaybillNumber = quanebexInventory.AirWaybillPrefix.Trim() + quanebexInventory.AirWaybillMaster.Trim();
            if(quanebexInventory.AirWaybillHouse != null)
                segment.HouseBillNumber = quanebexInventory.AirWaybillHouse.Trim();
        }
        
        #endregion

        #region Fcs Message

        /// <summary>
        /// Populates a <see cref="CuscarBgmSegment"/> using data from an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="segment">The segment to populate.</param>
        /// <param name="quanebexInventory">The entity providing the data.</param>
        internal static void PopulateBgmSegmentForFcsMessageFromQuanebexInventory(CuscarBgmSegment segment, IQuanebexInventory quanebexInventory)
        {
            segment.AirWaybillNumber = quanebexInventory.AirWaybillPrefix.Trim() + quanebexInventory.AirWaybillMaster.Trim();
            segment.CreationDateTime = EdiMessageDateTimeConverter.DateTimeToEdi(quanebexInventory.CreatedOn, DateTimeFormat.Date);
            if(quanebexInventory.AirWaybillHouse != null)
                segment.HouseBillNumber = quanebexInventory.AirWaybillHouse.Trim();
        }

        #endregion
    }
}
