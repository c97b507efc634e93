/*
 * Describes a report type with a code, a name and a display name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  public interface IReportType : ISequoiaEntity, IUniqueIdentifier
  {
    string Code { get; set; }

    string Name { get; set; }

    string DisplayName { get; set; }
  }
}
