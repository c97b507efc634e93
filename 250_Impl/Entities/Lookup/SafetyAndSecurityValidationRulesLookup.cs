/*
 * Holds the declaration validation rules as one string per row.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.SafetyAndSecurityValidationRulesLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class SafetyAndSecurityDeclarationValidationRulesLookup : ISafetyAndSecurityDeclarationValidationRulesLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// The whole rule set sits in this one string; the class neither parses nor checks its content.
    /// </summary>
    public string ValidationRules { get; set; }
  }
}

#endregion
