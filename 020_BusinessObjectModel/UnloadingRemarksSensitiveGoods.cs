/*
 * Concrete sealed entity over UnloadingRemarksSensitiveGoodsDataRow that adds no members of its
 * own; both constructors end in the base constructor that takes a DataRowBuilder.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Linq.Expressions;

  using FensaFen.Persistence;
  using FensaFen.Rdb;
  using FensaFen.Util;
  
  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.BusinessObjectModel;

	/// <summary>
	/// Represents a single <see cref="UnloadingRemarksSensitiveGoods"/>
	/// </summary>
	[Serializable()]
  public sealed class UnloadingRemarksSensitiveGoods : UnloadingRemarksSensitiveGoodsDataRow {
    
    /// <summary>
    /// The parameterless path forwards a null builder to the public constructor.
    /// </summary>
    private UnloadingRemarksSensitiveGoods() : this(null) { }

    public UnloadingRemarksSensitiveGoods(DataRowBuilder pRowBuilder) : base(pRowBuilder) {		
    }
  }
	
}
