// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.Annotations
{

  using System;

  [Flags]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Used by Annotations.")]
  public enum CollectionAccessType
  {
    /// <summary>
    ///   Method does not use or modify content of the collection.
    /// </summary>
    None = 0,

    /// <summary>
    ///   Method only reads content of the collection but does not modify it.
    /// </summary>
    Read = 1,

    /// <summary>
    ///   Method can change content of the collection but does not add new elements.
    /// </summary>
    ModifyExistingContent = 2,

    /// <summary>
    ///   Method can add new elements to the collection.
    /// </summary>
    UpdatedContent = ModifyExistingContent | 4
  }

  public enum AssertionConditionType
  {
    IS_TRUE,
    IS_FALSE,
    IS_NULL,
    IS_NOT_NULL
  }

  [Flags]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Used by Annotations.")]
  public enum ImplicitUseKindFlags
  {
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    /// <summary>
    /// Only entity marked with attribute considered used
    /// </summary>
    Access = 1,
    /// <summary>
    /// Indicates implicit assignment to a member
    /// </summary>
    Assign = 2,
    /// <summary>
    /// Indicates implicit instantination of a type with fixed constructor signature.<br/>
    /// That means any unused constructor parameters won't be reported as such.
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,
    /// <summary>
    /// Indicates implicit instantination of a type
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8
  }
  [Flags]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Used by Annotations.")]
  public enum ImplicitUseTargetFlags
  {
    Default = Itself,
    Itself = 1,
    /// <summary>
    /// Members of entity marked with attribute are considered used
    /// </summary>
    Members = 2,
    /// <summary>
    /// Inherited entities are considered used
    /// </summary>
    WithMembers = Itself | Members
  }
}
// ReSharper restore CheckNamespace
