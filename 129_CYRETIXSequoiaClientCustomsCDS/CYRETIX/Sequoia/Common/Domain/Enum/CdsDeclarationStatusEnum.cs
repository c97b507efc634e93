// Written for the build: the CDS declaration status code CdsDeclarationJobTaskViewObject compares with (Complete, for an
// export: shown with its date only), which no file declares. CDS status codes follow the order of 018's CdsDeclarationStatus
// (Created = 0 ... PermittedToProgress = 28 as 018's CdsDeclarationStatusCodes has, AmendmentRejected = 35 as the editor host
// presenter has); an export declaration is complete once Departed, code 40.
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    internal enum CdsDeclarationStatusEnum
    {
        Complete = 40
    }
}
