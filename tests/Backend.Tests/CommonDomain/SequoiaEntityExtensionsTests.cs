/*
 * Checks the IsEntityOfType extension against small in-memory implementations of the domain
 * interfaces: an identifier that carries only a type name, and an entities provider. The
 * provider's only working member creates bank details. Every other member throws
 * NotSupportedException, so the test fails if the extension calls any of them.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Xunit;

namespace Backend.Tests.CommonDomain
{
    public class SequoiaEntityExtensionsTests
    {
        private class BankDetails : ICdsBankDetails
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string AccountNumber { get; set; }
            public string Identifier { get; set; }
        }

        private class Identifier : IEntityIdentifier
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string EntityType { get; set; }
        }

        private class Provider : IDomainEntitiesProvider
        {
            /// <summary>
            /// The cast through object lets the generic method return the fixed bank details type
            /// for any T. A T that BankDetails does not implement throws InvalidCastException.
            /// </summary>
            public T CreateSequoiaEntity<T>() where T : ISequoiaEntity { return (T)(object)new BankDetails(); }
            public T CreateSequoiaEntity<T>(Guid id) where T : ISequoiaEntity { throw new NotSupportedException(); }
            public T DeserializeSequoiaEntity<T>(IEntityIdentifier entityIdentifier) where T : ISequoiaEntity { throw new NotSupportedException(); }
            public ISequoiaEntity DeserializeSequoiaEntity(IEntityIdentifier entityIdentifier) { throw new NotSupportedException(); }
            public IEntityIdentifier GetEntityIdentifierFromSequoiaEntity(ISequoiaEntity sequoiaEntity) { throw new NotSupportedException(); }
            public IEntityIdentifier MakeEntityIdentifier<TSequoiaEntityType>(Guid primaryKey) where TSequoiaEntityType : ISequoiaEntity { throw new NotSupportedException(); }
        }

        [Fact]
        public void IdentifierMatchesTheDomainInterfaceNameIgnoringCase()
        {
            Assert.True(new Identifier { EntityType = "icdsbankdetails" }.IsEntityOfType<ICdsBankDetails>(new Provider()));
            // The match is made against the interface name, so the implementing class name
            // BankDetails does not count.
            Assert.False(new Identifier { EntityType = "BankDetails" }.IsEntityOfType<ICdsBankDetails>(new Provider()));
        }
    }
}
