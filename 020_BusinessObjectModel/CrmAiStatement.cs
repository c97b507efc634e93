/*
 * An AI statement row owned by an account. Its overrides add grid-column attributes, and its Is
 * flags are read directly from the statement code. Validation requires both a description and a
 * statement code. Both rules report errors, so asking for results of any other type returns an
 * empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class CrmAiStatement : CrmAiStatementDataRow
	{
		private CrmAiStatement() : this(null) { }
		#region Base Class Constructor
		public CrmAiStatement(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion

		#region Entity Properties

		[EntityListGridColumn(true, 10, 110)]
		public override string Description
		{
			get { return base.Description; }
			set { base.Description = value; }
		}

		[EntityListGridColumn(true, 20, 50)]
		public override AIStatementCode AIStatementCode
		{
			get { return base.AIStatementCode; }
			set { base.AIStatementCode = value; }
		}

		[EntityListGridColumn(true, 30, 350)]
		public override string AiStatementText
		{
			get { return base.AiStatementText; }
			set { base.AiStatementText = value; }
		}

		#region "AIStatementCode based enumeration"
		/// <summary>
		/// These flags pass through to AIStatementCode with no checks of their own.
		/// </summary>
		public bool IsExport
		{
			get { return AIStatementCode.IsExport; }
		}
		public bool IsImport
		{
			get { return AIStatementCode.IsImport; }
		}
		public bool IsHeaderLevel
		{
			get { return AIStatementCode.IsHeaderLevel; }
		}
		public bool IsItemLevel
		{
			get { return AIStatementCode.IsItemLevel; }
		}
		#endregion
		#endregion

		#region Create
		/// <summary>
		/// Created through the persistence-manager overload with the account's manager, then given
		/// the account as its owner.
		/// </summary>
		internal static CrmAiStatement Create(Account ownerAccount)
		{
			var statement = Create(ownerAccount.PersistenceManager);
			statement.Account = ownerAccount;
			return statement;
		}

		internal static CrmAiStatement Create(PersistenceManager manager)
		{
			var statement = Create<CrmAiStatement>(manager);
			return statement;
		}
		#endregion


		/// <summary>
		/// Runs every rule and keeps only the results of the requested type, so asking for Error
		/// with a blank description and no code returns both failures.
		/// </summary>
		public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
		{
			return ValidateThis().Where(failedValidationResult => failedValidationResult.ErrorType == validationType);
		}

		/// <summary>
		/// The description is checked before the code, and the list comes back empty when both are
		/// present.
		/// </summary>
		public override IEnumerable<IFailedValidationResult> ValidateThis()
		{
			var validationResults = new List<IFailedValidationResult>();

			ValidateDescription(validationResults);
			ValidateStatementCode(validationResults);

			return validationResults;
		}

		private void ValidateStatementCode(ICollection<IFailedValidationResult> results)
		{
			// A code that counts as a null business object is reported as missing.
			if (AIStatementCode.IsBusinessObjectNull())
			{
				results.Add(new FailedValidationResult
				            	{
				            		ErrorMessage = BusinessObjectStringResources.CrmAiStatementCodeIsMandatoryErrorMessage,
				            		ErrorType = FailedValidationType.Error,
				            		RuleName = "CrmAiStatementCodeIsMandatory"
				            	});
			}
		}

		private void ValidateDescription(ICollection<IFailedValidationResult> results)
		{
			// Null and empty descriptions both fail, but a description made only of whitespace
			// passes.
			if(string.IsNullOrEmpty(Description))
			{
				results.Add(new FailedValidationResult
				            	{
				            		ErrorMessage = BusinessObjectStringResources.CrmAiStatementDescriptionIsMandatoryErrorMessage,
									ErrorType = FailedValidationType.Error,
									RuleName = "CrmAiStatementDescriptionIsMandatory"
				            	});
			}
		}
	}
}
