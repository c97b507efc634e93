using System;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common;
using System.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// ReportType business object.
	/// </summary>
	/// <remarks>
	/// Use this class to set special column properties, or to add additional column/parent/child 
	/// definitions. Use the ReportTypeDataRow base class to add additional methods, properties and events for this object.
	/// DO NOT USE THE BASE CLASS TO CHANGE PROPERTIES IN THIS OBJECT.
	/// </remarks>
	/// <seealso cref="ReportTypeDataRow"/>
	[System.Serializable]
	public sealed class ReportType : ReportTypeDataRow
	{
		/// <summary>
		/// Initializes a new instance of the ReportType Type.
		/// </summary>
		/// <remarks>
		/// This constructor is not used by the application and is present only for serialization. Serialization 
		/// will need to handle this internal only constructor.
		/// </remarks>
		private ReportType() : this(/*builder*/null)
		{			
		}
		
		/// <summary>
		/// Initializes a new instance of the ReportType using the 
		/// DataRowBuilder to create a new DataRow for this object.
		/// </summary>
		/// <remarks>
		/// The constructor is not to be called directly by client code. The PersistenceManager 
		/// class will create instances of this Type as required.
		/// </remarks>
		/// <param name="pRowBuilder">The DataRowBuilder used to create the DataRow for this object.</param>
		public ReportType(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{			
		}		
	}
}
