using System;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IClientQuanebexMessageProcessingService
    {
        /// <summary>
        /// Updates the central inventory with full update message (CYRETIX.QuanebexMessageFormatConverter.FullUpdateString)
        /// </summary>
        /// <param name="primaryKey">The primary key of the declaration.</param>
        void UpdateCentralInventory(Guid primaryKey);

        /// <summary>
        /// Sends the arrival notification to CC
        /// </summary>
        /// <param name="primaryKey">The primary key of the declaration.</param>
        void SendArrivalNotification(Guid primaryKey);
    }
}
