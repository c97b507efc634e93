/*
 * A contact row that belongs to an account. The overrides add grid-column and filter attributes to
 * its fields. It builds a full name, a readable block of contact details and a validation result
 * that requires a last name. The details block is made from up to three lines (name, job title,
 * telephone), and each line is added only when its field is set. If nothing is added, a resource
 * message is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class Contact : ContactDataRow, IEditableEntity, ICreationDetails
	{
		private Contact() : this(null) { }
		#region Base Class Constructor
		public Contact(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion

		/// <summary>
		/// Joins the names with a single space; a null part counts as empty, so FirstName "Ann"
		/// with no last name gives "Ann ".
		/// </summary>
		[EntityListGridColumn(true, 2, 150)]
		public string FullName
		{
			get { return FirstName + " " + LastName; }
		}
		#region Overridden Entity Properties
		/// <summary>
		/// The overrides only add grid-column and filter attributes and pass straight through to
		/// the base row.
		/// </summary>
		[EntityListGridColumn(true, 3, 100)]
		[EntityColumnFilter]
		public override string Telephone
		{
			get { return base.Telephone; }
			set { base.Telephone = value; }
		}

		[EntityListGridColumn(true, 4, 150)]
		[EntityColumnFilter]
		public override string Email
		{
			get { return base.Email; }
			set { base.Email = value; }
		}

		[EntityListGridColumn(true, 5, 100)]
		[EntityColumnFilter]
		public override string Mobile
		{
			get { return base.Mobile; }
			set { base.Mobile = value; }
		}

		[EntityListGridColumn(true, 6, 200)]
		[EntityColumnFilter]
		public override string Position
		{
			get { return base.Position; }
			set { base.Position = value; }
		}

		[EntityListGridColumn(false, 7, 100)]
		[EntityColumnFilter]
		public override string Fax
		{
			get { return base.Fax; }
			set { base.Fax = value; }
		}

		[EntityListGridColumn(false, 8, 100)]
		[EntityColumnFilter]
		public override string FirstName
		{
			get { return base.FirstName; }
			set { base.FirstName = value; }
		}

		[EntityListGridColumn(false, 9, 100)]
		[EntityColumnFilter]
		public override string LastName
		{
			get { return base.LastName; }
			set { base.LastName = value; }
		}

		/// <summary>
		/// Notes has a grid column but, unlike the other overrides, no column filter attribute.
		/// </summary>
		[EntityListGridColumn(false, 10, 200)]
		public override string Notes
		{
			get { return base.Notes; }
			set { base.Notes = value; }
		}

		#endregion

		#region Populate From Clients Database
		public string FormattedContactDetails
		{
			get { return GenerateFormattedContactDetails(); }
		}

		/// <summary>
		/// A newline is added only after a section that actually wrote something, and the telephone
		/// comes last. For example, a name and a job title with no telephone leave a trailing
		/// newline, which Trim removes.
		/// </summary>
		private string GenerateFormattedContactDetails()
		{
			StringBuilder contactDetails = new StringBuilder();

			if (AppendNameToStringBuilder(contactDetails))
			{
				contactDetails.Append(Environment.NewLine);
			}

			if (AppendJobTitleDetailsToStringBuilder(contactDetails))
			{
				contactDetails.Append(Environment.NewLine);
			}

			AppendTelephoneDetailsToStringBuilder(contactDetails);

			// The length is zero only when none of the three sections wrote anything.
			return contactDetails.Length == 0 ? ClientResources.NoContactDetailsAvailable : contactDetails.ToString().Trim();
		}

		private void AppendTelephoneDetailsToStringBuilder(StringBuilder builder)
		{
			if (string.IsNullOrEmpty(Telephone))
			{
				return;
			}

			builder.AppendFormat(ClientResources.TelephoneFormatter, Telephone);
		}

		private bool AppendJobTitleDetailsToStringBuilder(StringBuilder builder)
		{
			if (string.IsNullOrEmpty(Position))
			{
				return false;
			}

			builder.AppendFormat(ClientResources.JobTitleFormatter, Position);
			return true;
		}

		/// <summary>
		/// Returns true only when something was written, so the caller knows whether to add a line
		/// break.
		/// </summary>
		private bool AppendNameToStringBuilder(StringBuilder builder)
		{
			bool lastNameEmpty = string.IsNullOrEmpty(LastName);
			if (string.IsNullOrEmpty(FirstName) && lastNameEmpty)
			{
				return false;
			}

			// The BEL character marks the gap between the first and last name until the names are
			// written, and then it becomes a space. Double spaces are collapsed and trailing
			// spaces are removed, so a missing name part leaves no stray gap. These replacements
			// act on the whole builder, which is why the name has to be the first thing written.
			PopulateBuilderWithContactNames(builder, lastNameEmpty);
			builder.Replace('\u0007', ' ');
			builder.Replace("  ", " ");
			Utilities.RemoveTrailingDelimitersFromString(builder, ' ');

			return true;
		}

		private void PopulateBuilderWithContactNames(StringBuilder builder, bool lastNameEmpty)
		{
			builder.Append(ClientResources.ContactName);
			builder.Append(FirstName);
			builder.Append('\u0007');
			builder.Append(LastName);

			if (lastNameEmpty || string.IsNullOrEmpty(Title))
			{
				return;
			}

			// The title is used only when a last name exists. The title and a space are inserted
			// at the fixed offset 6, which places them right after the ContactName prefix only if
			// that resource string is six characters long.
			builder.Insert(6, Title);
			builder.Insert(6 + Title.Length, " ");
		}

		#endregion

		#region "Create Methods"

		/// <summary>
		/// The new contact shares the owner's persistence manager, is linked to the owner by
		/// AccountID, and starts as a non-primary contact.
		/// </summary>
		internal static Contact Create(Account owner)
		{
			var contact = Create<Contact>(owner.PersistenceManager);

			contact.AccountID = owner.AccountID;
			contact.IsPrimaryContact = false;

			return contact;
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			return FullName;
		}
		#endregion


		/// <summary>
		/// The only rule checked is that a last name is present, so a contact with an empty last
		/// name returns a single error.
		/// </summary>
		public override IEnumerable<IFailedValidationResult> ValidateThis()
		{
			var results = new List<IFailedValidationResult>();
			ValidateLastName(results);
			return results;
		}


		private void ValidateLastName(List<IFailedValidationResult> results)
		{
			if (string.IsNullOrEmpty(LastName))
				results.Add(new FailedValidationResult { ErrorMessage = ClientResources.ContactLastNameMandatory, ErrorType = FailedValidationType.Error, RuleName = "ContactLastNameMandatory" });
		}
	}
}
