// Stand-in for the FensaFen framework (FensaFen.Util): members the generated entities of the security object model
// (part 241) use beyond the others.
using System;
using System.ComponentModel;

namespace FensaFen.Util
{
  /// <summary>Marks a member as advanced (hidden from the editor's ordinary list), as EditorBrowsable(Advanced) does.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class AdvancedAttribute : Attribute
  {
    public EditorBrowsableState State { get { return EditorBrowsableState.Advanced; } }
  }
}
