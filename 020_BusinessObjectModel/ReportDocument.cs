/*
 * Presents a stored report document row through read-only properties. Metadata values come
 * straight from inherited row properties, while the content bytes and the optional thumbnail bytes
 * are read from related row objects reached through inherited members.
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
	public sealed class ReportDocument : ReportDocumentDataRow
	{
		private ReportDocument () : this (null) {}
		
		public ReportDocument (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Partial

		#region Properties

		public string ReportDocumentType
		{
			get { return this.DocumentType; }
		}

		public string ReportDocumentName
		{
			get { return this.Name; }
		}

		public string ReportMimeType
		{
			get { return this.MimeType; }
		}

		public string ReportDocumentContentType
		{
			get { return this.ContentType; }
		}

		public string ReportDocumentFileName
		{
			get { return this.FileName; }
		}

		public string ReportDocumentCreatedBy
		{
			get { return this.CreatedBy; }
		}

		public DateTime ReportDocumentCreatedOn
		{
			get { return this.CreatedOn; }
		}

		/// <summary>
		/// Content and ContentColumn are internal on the content row, so this getter is the public
		/// way to reach the document bytes from outside the assembly.
		/// </summary>
		public byte[] DocumentContent
		{
			get
			{
				return this.ReportDocumentContent.Content;
			}
		}

		public byte[] DocumentThumbnail
		{
			get {
				// When the related thumbnail counts as a null business object, this returns null
				// instead of reading ThumbNail from it.
				if (BusinessObjectFunctions.IsBusinessObjectNull (this.ReportDocumentThumbnail))
				{
					return (null);
				}
				else
				{
					return (this.ReportDocumentThumbnail.ThumbNail);
				}
			}
		}

		#endregion

		#endregion
	}
}
