/*
 * Concrete, sealed ExternalDeclarationReference entity with factory methods. They create a
 * reference in its declaration's persistence manager and attach it to that declaration, optionally
 * also setting the reference text.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    // ExternalDeclarationReference custom entity.

    [Serializable]
    public sealed class ExternalDeclarationReference : ExternalDeclarationReferenceDataRow
    {
        // For internal framework use only, please do not delete
        private ExternalDeclarationReference() : this(null) { }
        public ExternalDeclarationReference(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

	public static ExternalDeclarationReference Create(Declaration declaration)
	{
		var reference = CYRETIXBusinessObject.Create<ExternalDeclarationReference>(declaration.PersistenceManager);
		reference.Declaration = declaration;

		return reference;
	}

	/// <summary>
	/// Builds on the one-argument Create, so the declaration link is set before Reference is
	/// assigned.
	/// </summary>
	public static ExternalDeclarationReference Create(Declaration declaration, string reference)
	{
		var externalDeclarationReference = Create(declaration);
		externalDeclarationReference.Reference = reference;
		return externalDeclarationReference;
	}
    }
}
