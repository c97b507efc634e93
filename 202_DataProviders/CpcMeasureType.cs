using System;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  /// <summary>
  /// Business object; wrapper for the dynamic DataRow, CpcMeasureType
  /// </summary>
  [Serializable]
  public sealed class CpcMeasureType: CpcMeasureTypeDataRow
  {
  
    private CpcMeasureType(): this(null)
    {
    }
    
    public CpcMeasureType(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }
    
  }

}
