/*
 * Pairs an AI statement code lookup with its text and a CPC code, plus a flag for adding it
 * automatically to declarations.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public interface ICrmAiStatement : ISequoiaEntity, IUniqueIdentifier
  {
    IAiStatementCodeLookup AiStatementCodeLookup { get; set; }

    string AiStatementText { get; set; }

    string CpcCode { get; set; }

    bool AutomaticAddToDeclaration { get; set; }
  }
}
