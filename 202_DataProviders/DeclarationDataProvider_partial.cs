using System;
using System.ComponentModel;
using System.Transactions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	#region BaseDataEntities


	#region class PartyBaseDataRow
	/// <summary>
	/// PartyBaseDataRow
	/// </summary>
	[Serializable]
    abstract public class PartyBaseDataRow:DeclarationBusinessObjectBase
	{
	    #region Constructor

		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		/// <param name="pRowBuilder">A DataRowBuilder object</param>
		protected PartyBaseDataRow(System.Data.DataRowBuilder pRowBuilder)
         : base(pRowBuilder)
		{
		}
		#endregion

        #region Public Properties

        /// <summary>
        /// Returns a strongly typed DataTable
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public PartyBaseDataTable TypedTable
        {
            get
            {
                return (PartyBaseDataTable)base.Table;
            }
        }

        #endregion Public Properties
	}
	#endregion class PartyBaseDataRow

	#region class PartyBaseDataTable
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	/// <remarks>
	/// Automatic "copy on write" semantics allow for reads on other versions of the row while a Writer 
	/// has an uncommitted pending edit.
	/// 
	/// Using the typed dataset methods to query a collection has built-in support
	/// for query shaping across a class hierarchy.
	/// </remarks>
	[Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class PartyBaseDataTable : DeclarationBusinessObjectBaseDataTable
	{
	    #region Constructors

		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		public PartyBaseDataTable()
         : base()
		{
		}
		/// <summary>
		/// Constructor for internal use only, may be destroyed at arbitrary times ...unsafe for external use
		/// </summary>
		/// <param name="pInfo"> pInfo</param>
		/// <param name="pContext"> pContext</param>
 		protected PartyBaseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
         : base(pInfo, pContext)
		{

		}

		#endregion


		#region Protected Methods



        #region UpdateTableMappingInfo
        /// <summary>
        /// Synchronizes mapping with the DataColumnCollection if changes have been made
        /// </summary>
      	protected override void UpdateTableMappingInfo() 
		{
		   base.UpdateTableMappingInfo();
		}

        #endregion UpdateTableMappingInfo

		#endregion Protected Methods

		#region Public Methods

        #region InitColumnProperties
        /// <summary>
        /// InitColumnProperties
        /// </summary>
        public override void InitColumnProperties()
        {
			base.InitColumnProperties();

        }

        #endregion InitColumnProperties

		#endregion Public Methods
	}

	#endregion class PartyBaseDataTable
	#endregion BaseDataEntities

	#region DomainEntities

	#region class Party
    /// <summary>
    /// Represents a given PartyDataRow object. The PartyDataRow class
    /// contains all general methods and properties associated with the PartyDataRow class.
    /// This class should be the only instance used in code.
    /// </summary>
    [Serializable]
    public sealed class Party : PartyDataRow
    {
        #region Constructors
		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		private Party()
         : this(null)
		{

		}
		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		/// <param name="pRowBuilder"> pRowBuilder</param>
		public Party(System.Data.DataRowBuilder pRowBuilder)
         : base(pRowBuilder)
		{

		}
        #endregion Constructors
    } // End Class Party

	#endregion class Party
	
	#region class PackageKind
    /// <summary>
    /// Represents a given PackageKindDataRow object. The PackageKindDataRow class
    /// contains all general methods and properties associated with the PackageKindDataRow class.
    /// This class should be the only instance used in code.
    /// </summary>
    [Serializable]
    public sealed class PackageKind : PackageKindDataRow
    {
        #region Constructors
		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		private PackageKind()
         : this(null)
		{

		}
		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		/// <param name="pRowBuilder"> pRowBuilder</param>
		public PackageKind(System.Data.DataRowBuilder pRowBuilder)
         : base(pRowBuilder)
		{

		}
        #endregion Constructors
    } // End Class PackageKind
	#endregion class PackageKind

    #region class PartyBase
    /// <summary>
    /// Represents a given PartyBaseDataRow object. The PartyBaseDataRow class
    /// contains all general methods and properties associated with the PartyBaseDataRow class.
    /// This class should be the only instance used in code.
    /// </summary>
    [Serializable]
    public abstract class PartyBase : PartyBaseDataRow
    {
        #region Constructors

		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		/// <param name="pRowBuilder"> pRowBuilder</param>
		protected PartyBase(System.Data.DataRowBuilder pRowBuilder)
         : base(pRowBuilder)
		{

		}
        #endregion Constructors
    } // End Class PartyBase

    #endregion class PartyBase
	#endregion DomainEntities

}
