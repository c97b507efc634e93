/*
 * The concrete privilege row class, which orders privileges by name.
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
	public sealed class Privilege : PrivilegeDataRow {

		private Privilege() : this(null) { }

		public Privilege(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// A null or non-Privilege argument throws, and equal rows give 0. For example, names
		/// "Audit" and "Edit" give a negative result, while two distinct privileges both named
		/// "Edit" give 1, not 0.
		/// </summary>
		public override int CompareTo(object pObject) {
			var o = pObject as Privilege;
			if (o == null) {
				throw new ArgumentException(String.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
			}

			if (this.Equals(o)) return 0;

			var result = PrivilegeName.CompareTo(o.PrivilegeName);
			if (result == 0)
			{
				result = 1;
			}

			return result;

		}
	}

}
