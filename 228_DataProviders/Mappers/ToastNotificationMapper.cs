/*
 * Converts toast notification records between the IToastNotificationData contract and
 * ToastNotificationPoco, the PetaPoco row for [System].[ToastNotification]. Both extension methods
 * copy the same eleven values field by field. A value added to either side needs a line in both
 * methods, or it is lost on the round trip.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Mappers
{
    public static class ToastNotificationMapper
    {
        public static ToastNotificationPoco ToPoco(this IToastNotificationData data)
        {
            // A null input yields null rather than an empty row, so callers must check the result.
            if (data == null)
            {
                return null;
            }

            // The contract spells the property TimeStamp, while the row class uses Timestamp; this
            // initializer bridges the two names.
            return new ToastNotificationPoco
            {
                ToastNotificationId = data.ToastNotificationId,
                ConversationId = data.ConversationId,
                Title = data.Title,
                Message = data.Message,
                ProcessUri = data.ProcessUri,
                IconType = data.IconType,
                NotDismissable = data.NotDismissable,
                ShouldPopup = data.ShouldPopup,
                HighImportance = data.HighImportance,
                ExpiryDate = data.ExpiryDate,
                Timestamp = data.TimeStamp
            };
        }

        public static IToastNotificationData ToData(this ToastNotificationPoco poco)
        {
            if (poco == null)
            {
                return null;
            }

            // Builds the concrete ToastNotificationData type nested in
            // UserInformationDataProvider; ExpiryDate comes from the row's Expiry column.
            return new UserInformationDataProvider.ToastNotificationData
            {
                ToastNotificationId = poco.ToastNotificationId,
                ConversationId = poco.ConversationId,
                Title = poco.Title,
                Message = poco.Message,
                ProcessUri = poco.ProcessUri,
                IconType = poco.IconType,
                NotDismissable = poco.NotDismissable,
                ShouldPopup = poco.ShouldPopup,
                HighImportance = poco.HighImportance,
                ExpiryDate = poco.ExpiryDate,
                TimeStamp = poco.Timestamp
            };
        }
    }
}
