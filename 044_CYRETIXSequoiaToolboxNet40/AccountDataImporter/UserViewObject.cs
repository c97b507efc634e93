/*
 * Wraps a user information entity for display and exposes its Id and SiteId; every member reads
 * WrappedEntity, so it must not be null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    public class UserViewObject
    {
        public IUserInformation WrappedEntity { get; set; }

        public System.Guid UserId { get { return WrappedEntity.Id; } }
        public System.Guid SiteId { get { return WrappedEntity.SiteId; } }

        public UserViewObject(IUserInformation userInformation)
        {
            WrappedEntity = userInformation;
        }

        public override string ToString()
        {
            // Gives the text shown for the user; for example, full name "Ops Team" and user name
            // "ops" yield "Ops Team [ops]".
            return string.Format("{0} [{1}]", WrappedEntity.FullName, WrappedEntity.UserName);
        }
    }
}
