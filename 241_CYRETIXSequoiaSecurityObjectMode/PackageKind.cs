/*
 * The sealed, concrete row class for package kinds; its column access comes entirely from
 * PackageKindDataRow.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


 
namespace CYRETIX.Sequoia.SecurityObjectModel {
    // Entity
	[Serializable]
	public sealed class PackageKind : PackageKindDataRow {

		/// <summary>
		/// Passes a null builder to the public constructor.
		/// </summary>
		private PackageKind() : this(null) { }

		public PackageKind(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

	}

}
