using System;
using System.Data;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{

  [Serializable]
  public sealed class QuanebexWarehouseLocation : QuanebexWarehouseLocationDataRow
  {
    /// <summary>
    /// Initializes a new instance of <see cref="QuanebexWarehouseLocation" />.
    /// </summary>
    private QuanebexWarehouseLocation() : this(null) { }

    /// <summary>
    /// Initializes a new instance of <see cref="QuanebexWarehouseLocation" />.
    /// </summary>
    /// <param name="pRowBuilder">
    /// A <see cref="DataRowBuilder" />.
    /// </param>
    public QuanebexWarehouseLocation(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
