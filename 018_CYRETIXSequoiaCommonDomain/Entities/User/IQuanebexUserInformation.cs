namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    /// <summary>
    /// User information associated with an QUANEBEX Site
    /// </summary>
    public interface IQuanebexUserInformation : ISequoiaEntity, IUniqueIdentifier
    {
        IUserInformation UserInformation { get; set; }

        string UserRole { get; set; }

        string PrintClientName { get; set; }

        bool ShouldAutoPrintReleaseNote { get; set; }
    }
}
