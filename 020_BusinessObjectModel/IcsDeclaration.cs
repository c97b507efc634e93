using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

using FensaFen.Util;

using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
/// <summary>
/// <para>
/// Represents the implementation of an  object.<br/>
/// 
/// </para>
/// </summary>
/// <remarks> 
/// Please note that you should not add additional code in a repeated partial class that modifies
/// any names of properties or methods that are generated.  This will cause the OnPropertyChanged code
/// to malfunction.  You should modify these files only via the Entity Designer or you must edit the .xsl
/// transform files that are used to generate the .cs files.
/// </remarks>

[Serializable]

public sealed class IcsDeclaration : IcsDeclarationDataRow {

    #region ctors

    // this constructor can only be called by DevForce Const.NullEntityDataRow
	private IcsDeclaration() : this(null) { } 

	public IcsDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	
	#endregion
}

}
