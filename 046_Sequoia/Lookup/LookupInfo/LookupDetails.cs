/*
 * Each class here implements ILookupInformation and describes one lookup dialog through fixed
 * values: its title and description, the columns it filters on, a grid builder name, the dialog's
 * width and height, an optional custom presenter name and an identifier. The only state in each
 * class is SequoiaQuery, which is built once in the constructor from a condition template whose
 * {0} placeholder stands for the value to look up. LookupInfoFactory registers instances under
 * lookup interface types. An empty LookupInformationIdentifier makes an instance the default for
 * its type, and a non-empty one means it can only be fetched by naming that identifier.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
	/// <summary>
	/// Account search: the three filter columns are the same three columns the query tests, and the
	/// 400 by 600 dialog is taller than the others in this file.
	/// </summary>
	public class AccountLookupInformation : ILookupInformation
	{
		#region Implementation of ILookupInformation

		public string Title
		{
			get { return "Account"; }
		}

		public string Description
		{
			get { return "Search for an account by Short Code, Name or EORI"; }
		}

		/// <summary>
		/// The private setter is assigned only in the constructor, so each instance keeps one query
		/// object for its whole lifetime.
		/// </summary>
		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			// A new array is built on every read, so a caller that changes the returned array does
			// not affect later reads.
			get { return new[] { "ShortCode", "Name", "Eori" }; }
		}

		public string GridBuilderName
		{
			get { return "grid://AccountLookupGridBuilder"; }
		}

		public int LookupWidth
		{
			get { return 400; }
		}

		public int LookupHeight
		{
			get { return 600; }
		}


		public string CustomLookupPresenterName
		{
			// An empty string here means no custom presenter is named for this lookup.
			get { return string.Empty; }
		}

		public string LookupInformationIdentifier
		{
			// An empty identifier lets LookupInfoFactory.GetLookupInformation(Type) return this
			// instance as the default for its lookup type.
			get { return string.Empty; }
		}

		#endregion

		public AccountLookupInformation()
		{
			// The template uses {0} three times inside one parenthesised OR, so a single value is
			// matched against every column. For example, substituting GB12 gives a condition that
			// holds for any row whose ShortCode, Eori or Name contains GB12 anywhere, because of
			// the leading and trailing % wildcards.
			SequoiaQuery = new SequoiaQuery("([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%')");
		}
	}

	public class AdditionalProcedureCodeLookupInformation : ILookupInformation
	{
		#region Implementation of ILookupInformation

		public string Title
		{
			get { return "Additional Procedure Code"; }
		}

		public string Description
		{
			get { return "Search for an Additional Procedure Code by Code or Description"; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			get { return new[] { "Code", "Description" }; }
		}

		public string GridBuilderName
		{
			get { return "grid://additionalProcedureCodeLookupGridBuilder"; }
		}

		public int LookupWidth
		{
			get { return 350; }
		}

		public int LookupHeight
		{
			get { return 470; }
		}

		public string CustomLookupPresenterName
		{
			get { return string.Empty; }
		}

		public string LookupInformationIdentifier
		{
			get { return string.Empty; }
		}

		#endregion

		public AdditionalProcedureCodeLookupInformation()
		{
			// Unlike the account template, this OR has no outer parentheses. The value substituted
			// for {0} is matched as a substring of either Code or Description.
			SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
		}
	}

	public class AdditionsDeductionsLookupInformation : ILookupInformation
	{
		#region Implementation of ILookupInformation

		public string Title
		{
			get { return "Additions / Deductions"; }
		}

		public string Description
		{
			get { return "Search for an addition or deduction by code or description"; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			get { return new[] { "Code", "Description" }; }
		}

		public string GridBuilderName
		{
			get { return "grid://additionsDeductionsLookupGridBuilder"; }
		}

		public int LookupWidth
		{
			get { return 350; }
		}

		public int LookupHeight
		{
			get { return 470; }
		}

		public string CustomLookupPresenterName
		{
			get { return string.Empty; }
		}

		public string LookupInformationIdentifier
		{
			get { return string.Empty; }
		}

		#endregion

		public AdditionsDeductionsLookupInformation()
		{
			SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
		}
	}

	public class AiStatementCodeLookupInformation : ILookupInformation
	{
		#region ILookupInformation Members

		public string Title
		{
			get { return "AI Statement Code"; }
		}

		public string Description
		{
			get { return "Search for an AI Statement Code by Code or Description"; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			get { return new[] { "Code", "Description" }; }
		}

		public string GridBuilderName
		{
			get { return "grid://aiStatementCodeLookupGridBuilder"; }
		}

		public int LookupWidth
		{
			get { return 292; }
		}

		public int LookupHeight
		{
			get { return 470; }
		}

		public string CustomLookupPresenterName
		{
			get { return string.Empty; }
		}

		public string LookupInformationIdentifier
		{
			get { return string.Empty; }
		}

		#endregion

		public AiStatementCodeLookupInformation()
		{
			SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
		}
	}

	/// <summary>
	/// This class differs from CtcAuthorisationTypeLookupInformation only in its grid builder name,
	/// which comes from the shared GridBuilderNames constants. The factory registers the two
	/// classes under different lookup types.
	/// </summary>
	public class CtcAuthorisationTypeLookupDestinationInformation : ILookupInformation
	{
		#region Implementation of ILookupInformation

		public string Title
		{
			get { return "Authorisation Type"; }
		}

		public string Description
		{
			get { return "Search for an authorisation type by code or description."; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			get { return new[] { "Code", "Description" }; }
		}

		public string GridBuilderName
		{
			get { return GridBuilderNames.CtcAuthorisationTypeDestinationLookupGridBuilderName; }
		}

		public int LookupWidth
		{
			get { return 292; }
		}

		public int LookupHeight
		{
			get { return 470; }
		}

		public string CustomLookupPresenterName
		{
			get { return string.Empty; }
		}

		public string LookupInformationIdentifier
		{
			get { return string.Empty; }
		}

		#endregion

		public CtcAuthorisationTypeLookupDestinationInformation()
		{
			// The condition is identical to the departure variant's, so the two variants differ
			// only in their grid.
			SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
		}
	}

	public class CtcAuthorisationTypeLookupInformation : ILookupInformation
	{
		#region Implementation of ILookupInformation

		public string Title
		{
			get { return "Authorisation Type"; }
		}

		public string Description
		{
			get { return "Search for an authorisation type by code or description."; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			get { return new[] { "Code", "Description" }; }
		}

		public string GridBuilderName
		{
			get { return GridBuilderNames.CtcAuthorisationTypeLookupGridBuilderName; }
		}

		public int LookupWidth
		{
			get { return 292; }
		}

		public int LookupHeight
		{
			get { return 470; }
		}

		public string CustomLookupPresenterName
		{
			get { return string.Empty; }
		}

		public string LookupInformationIdentifier
		{
			get { return string.Empty; }
		}

		#endregion

		public CtcAuthorisationTypeLookupInformation()
		{
			SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
		}
	}

	public class AuthorisationHolderLookupInformation : ILookupInformation
	{
		#region Implementation of ILookupInformation

		public string Title
		{
			get { return "Authorisation Holder Type"; }
		}

		public string Description
		{
			get { return "Search for an Authorisation Holder by Type or Description"; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			get { return new[] { "Type", "Description" }; }
		}

		public string GridBuilderName
		{
			get { return "grid://authorisationHolderTypeLookupGridBuilder"; }
		}

		public int LookupWidth
		{
			get { return 292; }
		}

		public int LookupHeight
		{
			get { return 470; }
		}

		public string CustomLookupPresenterName
		{
			get { return string.Empty; }
		}

		public string LookupInformationIdentifier { get { return string.Empty; } }

		#endregion

		public AuthorisationHolderLookupInformation()
		{
			// The condition tests [Code] and [Description], while FilterColumns lists Type and
			// Description.
			SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
		}
	}

	/// <summary>
	/// Item favourites for export: with no filter columns, a non-searchable presenter and its own
	/// identifier, it is set up to list stored rows rather than to be searched.
	/// </summary>
	public class CdsExportDeclarationItemFavouritesLookupInformation : ILookupInformation
	{
		#region ILookupInformation Members

		public string Title
		{
			get { return "Item Favourites"; }
		}

		public string Description
		{
			get { return "Search for previously used Item Commodity Code"; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			// This returns null, not an empty array, so code that reads FilterColumns has to
			// handle null for this lookup.
			get { return null; }
		}

		public string GridBuilderName
		{
			get { return "grid://exportDeclarationItemFavoritesGridBuilderName"; }
		}

		public int LookupWidth
		{
			get { return 800; }
		}

		public int LookupHeight
		{
			get { return 400; }
		}

		public string CustomLookupPresenterName
		{
			// A non-empty presenter name is used here in place of the empty string that the
			// searchable lookups return.
			get { return "lookupDialog://sequoiaEntityNonSearchableLookup"; }
		}

		public string LookupInformationIdentifier
		{
			// Because this identifier is not empty, GetLookupInformation(Type) skips this
			// instance. It is returned only when exactly this string is passed to
			// GetLookupInformation(Type, string), and that comparison is case-sensitive.
			get { return "ExportCdsDeclarationItemFavouritesIdentifer"; }
		}

		#endregion

		public CdsExportDeclarationItemFavouritesLookupInformation()
		{
			// Here {0} is compared with AccountID for equality rather than through Like, and
			// IsExport is fixed to true. Only that one account's export favourites match.
			SequoiaQuery = new SequoiaQuery("([AccountID] = '{0}' AND [IsExport] = true)");
		}
	}

	public class CdsImportDeclarationItemFavouritesLookupInformation : ILookupInformation
	{
		#region ILookupInformation Members

		public string Title
		{
			get { return "Item Favourites"; }
		}

		public string Description
		{
			get { return "Search for previously used Item Commodity Code"; }
		}

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns
		{
			get { return null; }
		}

		public string GridBuilderName
		{
			get { return "grid://importDeclarationItemFavoritesGridBuilderName"; }
		}

		public int LookupWidth
		{
			get { return 800; }
		}

		public int LookupHeight
		{
			get { return 400; }
		}

		public string CustomLookupPresenterName
		{
			get { return "lookupDialog://sequoiaEntityNonSearchableLookup"; }
		}

		public string LookupInformationIdentifier
		{
			// This differs from the export identifier, so both favourites classes can share one
			// lookup type in the factory and still be told apart.
			get { return "ImportCdsDeclarationItemFavouritesIdentifer"; }
		}

		#endregion

		public CdsImportDeclarationItemFavouritesLookupInformation()
		{
			// This mirrors the export template but fixes IsImport to true instead.
			SequoiaQuery = new SequoiaQuery("([AccountID] = '{0}' AND [IsImport] = true)");
		}
	}

	public class CdsDocumentCodeLookupInformation : ILookupInformation
	{
		#region ILookupInformation Members

		/// <summary>
		/// These members use the same contract as the classes above, written as one-line expression
		/// bodies.
		/// </summary>
		public string Title { get { return "Document Type"; } }

		public string Description { get { return "Search for a Document Type by Code or Description"; } }

		public ISequoiaQuery SequoiaQuery { get; private set; }

		public string[] FilterColumns { get { return new[] { "Code", "Description" }; } }

		public string GridBuilderName { get { return "grid://documentCodeLookupGridBuilder"; } }

		public int LookupWidth { get { return 350; } }

		public int LookupHeight { get { return 470; } }

		public string CustomLookupPresenterName { get { return string.Empty; } }

		public string LookupInformationIdentifier { get { return string.Empty; } }

		#endregion

		public CdsDocumentCodeLookupInformation()
		{
			SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
		}
	}
}
