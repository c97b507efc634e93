/*
 * Entity over CrmDocumentDataRow that holds a document attached to an Account. It overrides seven
 * row properties only to attach EntityListGridColumn attributes, passing each get and set straight
 * to the base. The export, import, header and item flags are read from its DocumentCode.
 * Validation reports a single rule, a missing document code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class CrmDocument : CrmDocumentDataRow
	{
		private CrmDocument() : this(null) { }

		public CrmDocument(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// The overrides add no behaviour; they exist so the attribute can sit on the property.
		/// </summary>
		[EntityListGridColumn(true, 10, 110)]
		public override string Description
		{
			get { return base.Description; }
			set { base.Description = value; }
		}

		[EntityListGridColumn(true, 20, 50)]
		public override DocumentCode DocumentCode
		{
			get { return base.DocumentCode; }
			set { base.DocumentCode = value; }
		}

		[EntityListGridColumn(true, 30, 40)]
		public override DocumentStatus DocumentStatus
		{
			get { return base.DocumentStatus; }
			set { base.DocumentStatus = value; }
		}

		[EntityListGridColumn(true, 40, 150)]
		public override string Reference
		{
			get { return base.Reference; }
			set { base.Reference = value; }
		}

		[EntityListGridColumn(true, 50, 40)]
		public override string Part
		{
			get { return base.Part; }
			set { base.Part = value; }
		}

		[EntityListGridColumn(true, 60, 90)]
		public override double? Quantity
		{
			get { return base.Quantity; }
			set { base.Quantity = value; }
		}

		[EntityListGridColumn(true, 70, 120)]
		public override string Reason
		{
			get { return base.Reason; }
			set { base.Reason = value; }
		}

		/// <summary>
		/// These flags read DocumentCode with no check of their own, so they depend on a code being
		/// set, the same condition ValidateThis reports.
		/// </summary>
		public bool IsExport
		{
			get { return DocumentCode.IsExport; }
		}

		public bool IsImport
		{
			get { return DocumentCode.IsImport; }
		}

		public bool IsHeaderLevel
		{
			get { return DocumentCode.IsHeaderLevel; }
		}

		public bool IsItemLevel
		{
			get { return DocumentCode.IsItemLevel; }
		}

		/// <summary>
		/// The row is created through the account's PersistenceManager before Account is assigned,
		/// so the document and its owner share one manager.
		/// </summary>
		internal static CrmDocument Create(Account ownerAccount)
		{
			var returnValue = Create(ownerAccount.PersistenceManager);
			returnValue.Account = ownerAccount;
			return returnValue;
		}

		internal static CrmDocument Create(PersistenceManager manager)
		{
			return Create<CrmDocument>(manager);
		}

		/// <summary>
		/// Returns an empty list when the document is valid, or one Error entry named
		/// MissingCrmDocumentCodeRule when DocumentCode is null-like.
		/// </summary>
		public override IEnumerable<IFailedValidationResult> ValidateThis()
		{
			var returnValue = new List<IFailedValidationResult>();
			ValidateDocumentCode(returnValue);
			return returnValue;
		}

		private void ValidateDocumentCode(List<IFailedValidationResult> results)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(DocumentCode))
			{
				results.Add(new FailedValidationResult
				{
					ErrorMessage = ClientResources.MissingCrmDocumentCodeMessage,
					ErrorType = FailedValidationType.Error,
					RuleName = "MissingCrmDocumentCodeRule"
				});
			}
		}

		/// <summary>
		/// The requested validation type is ignored, so every type gets the same results.
		/// </summary>
		public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
		{
			return ValidateThis();
		}
	}
}
