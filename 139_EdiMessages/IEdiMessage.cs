/*
 * Extends ISequoiaMessage with the header data an EDI message carries: character set, sender and
 * recipient addresses and qualifiers, UNB and UNH segments, directory, and EDCS role and location.
 * OriginalMessageIdentifier can only be read.
 */
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.OrchestrationEngine;

namespace CYRETIX.Sequoia.EdiMessages
{
    public interface IEdiMessage: ISequoiaMessage
    {
        IEdiCharacterSet CharacterSet { get; set; }

        string OriginalMessageIdentifier { get; }

        string SenderAddress { get; set; }

        string RecipientAddress { get; set; }

        UnbSegment Unb { get; set; }

        UnhSegment Unh { get; set; }

        string Directory { get; set; }

        string SenderQualifier { get; set; }

        string RecipientQualifier { get; set; }

        string EdcsRole { get; set; }

        string EdcsLocation { get; set; }
    }
}
