using System;

using System.Xml.Serialization;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// RemovalReport business object.
  /// </summary>
  /// <remarks>
  /// <para>
  /// To create a new instance of this type, use the <see cref="M:RemovalReport.Create"/> static factory method.
  /// DO NOT use the generic <see cref="CYRETIXBusinessObject{T}.Create()"/> overloaded factory methods.
  /// </para>
  /// <para>
  /// This class contains the application specific extensions, modifications or overrides 
  /// to the generated base class.
  /// </para>
  /// </remarks>
  [Serializable]public sealed class RemovalReport : RemovalReportDataRow {
    
    #region Extensions
    
    /// <summary>
    /// Gets whether the report has been printed or not.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A report is marked as printed only if the ReportDate is set, otherwise it is left null.
    /// </para>
    /// </remarks>
    public bool HasBeenPrinted { get { return this.ReportDate.HasValue; } }
    #endregion
    #region FactoryMethods

    /// <summary>
    /// Static factory method used for creating new <see cref="RemovalReport"/> entities and optionally specifying initial property values. 
    /// </summary>
    /// <remarks>
    /// The new report is not marked as a reprint and is linked to the given report type and removal.
    /// </remarks>   
    internal static RemovalReport Create(PersistenceManager persistenceManager, ReportType reportType, Removal removal)  {
      RemovalReport entity = Create<RemovalReport>(persistenceManager);
      entity.IsReprint = false;
      entity.ReportType = reportType;
      entity.Removal   = removal;
      return entity;
    }
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// Private constructor defined so that user code cannot instantiate this type via its default constructor.
    /// Instances of this type must be created via calls to the Create factory method.
    /// </summary>
    private RemovalReport() : this((DataRowBuilder)null) {}
    
    /// <summary>
    /// Constructs a new instance using the default table and the specified row builder.
    /// </summary>
    /// <remarks>
    /// This constructor should not be called directly. All new instances of this entity are automatically created by the
    /// DataTable when a new DataRow is created.  This constructor is public only because it is required as such by DataRow.
    /// </remarks>
    /// <param name="pRowBuilder">Internally passed value by the DataRow.</param>
    public RemovalReport(DataRowBuilder pRowBuilder) : base(pRowBuilder)  {}
    
    #endregion
  }

}
