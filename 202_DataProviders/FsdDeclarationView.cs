/*
 * Sealed concrete row type for the declaration view; it adds no members, and
 * FsdDeclarationViewDataTable creates rows of this type from a DataRowBuilder.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Util;
using FensaFen.Persistence;
using CYRETIX.Sequoia.DataProviders;
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  #region FsdDeclarationView
  [System.Serializable]
  public sealed class FsdDeclarationView : FsdDeclarationViewDataRow
  {
    #region Construction/Initialization
    /// <summary>
    /// This private parameterless constructor passes a null builder down to the base constructors.
    /// </summary>
    private FsdDeclarationView() : this(null){}

    public FsdDeclarationView(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }
    #endregion
  }
  #endregion
}
