/*
 * Concrete sealed row for a document's stored bytes. All of its columns and relations are
 * inherited, and ReportDocumentContentDataTable creates it from a row builder.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[global::System.Serializable()]
	public sealed class ReportDocumentContent : ReportDocumentContentDataRow
	{
		private ReportDocumentContent () : this (null) {}
		
		public ReportDocumentContent (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

	}
}
