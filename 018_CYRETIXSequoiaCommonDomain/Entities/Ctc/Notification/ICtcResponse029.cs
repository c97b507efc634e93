/*
 * Body of ReleaseForTransit: a whole ICtcDeclaration together with acceptance and release dates
 * and the control result time, code, controller and text.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse029 : ISequoiaEntity, IUniqueIdentifier
    {
        Declaration.ICtcDeclaration Declaration { get; set; }
        DateTime? AcceptanceDate { get; set; }
        DateTime? ReleaseDate { get; set; }
        DateTime? ControlResultUtc { get; set; }
        string ControlResultCode { get; set; }
        string ControlledBy { get; set; }
        string ControlResultText { get; set; }
    }
}
