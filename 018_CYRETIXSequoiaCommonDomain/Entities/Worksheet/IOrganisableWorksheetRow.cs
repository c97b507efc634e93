namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
    /// <summary>
    /// Adds organisation information to String Type Worksheet Rows
    /// </summary>
    public interface IOrganisableWorksheetRow : ISequoiaEntity, IUniqueIdentifier
    {
        IWorksheetRow WorksheetRow { get; set; }
        bool KeepSeparate { get; set; }
    }
}
