/*
 * Concrete sealed row type for ErtsBadgeView; all column and relation members come from
 * ErtsBadgeViewDataRow.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  // Entiy Class
  [Serializable()]
  public sealed class ErtsBadgeView : ErtsBadgeViewDataRow {
    
    #region Constructor

    /// <summary>
    /// Private parameterless constructor that passes a null builder to the public one.
    /// </summary>
    ErtsBadgeView() : this((DataRowBuilder)null) { }

    public ErtsBadgeView(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #endregion

  }
}
