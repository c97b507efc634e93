/*
 * One clarification query: a reference and its detail lines, shaped like the amendment and
 * document queries.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsClarificationQuery : ISequoiaEntity
    {
        string Reference { get; set; }

        IList<IIcsClarificationQueryAdditionalInformation> AdditionalInformation { get; set; }
    }
}
