/*
 * Builds in memory a guarantee reference that holds only a validity limitation for a country coded
 * "CH" and is flagged not valid for the EC. It then builds a guarantee row object on that
 * reference. The test checks what the row shows for the limitation and the flag, and that the
 * reference is still linked to its guarantee and to the row.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientNcts
{
    public class NctsGuaranteeRowTests
    {
        // Opening a declaration whose guarantee reference holds only a validity limitation (no reference number,
        // other reference or access code) shows the limitation and keeps the reference on its guarantee
        [Fact]
        public void GuaranteeRowOfAReferenceWithOnlyAValidityLimitationKeepsTheReference()
        {
            var manager = new PersistenceManager(false);
            var header = NewEntity<NctsDeclarationHeader>(manager, "NctsDeclarationHeaderID");
            var guarantee = NewEntity<Guarantee>(manager, "GuaranteeID");
            guarantee.NctsDeclarationHeader = header;
            // The guarantee is given a type entity; the type carries no other data.
            guarantee.NctsGuaranteeType = NewEntity<NctsGuaranteeType>(manager, "NctsGuaranteeTypeID");
            var reference = NewEntity<GuaranteeReference>(manager, "GuaranteeReferenceID");
            reference.Guarantee = guarantee;
            // This flag is what the row shows as "Yes" in NotValidForEc.
            reference.IsNotValidForEc = true;
            var switzerland = NewEntity<Country>(manager, "CountryID");
            switzerland.IsoCode = "CH";
            var limitation = NewEntity<GuaranteeValidityLimitation>(manager, "GuaranteeValidityLimitationID");
            limitation.GuaranteeReference = reference;
            limitation.Country = switzerland;
            var container = new UnityContainer();
            // The row is handed this container, in which only a message box service is registered.
            container.RegisterInstance(AnsweringProxy.For<IMessageBoxService>());

            var row = new NctsGuaranteeDataRowObject(container, null, reference);

            // The row shows the limitation by its country's IsoCode.
            Assert.Equal("CH", row.NonEcValidityLimitation);
            Assert.Equal("Yes", row.NotValidForEc);
            // Setting reference.Guarantee above put the reference in GuaranteeReferences, and
            // building the row must leave it there.
            Assert.Contains(reference, guarantee.GuaranteeReferences);
            Assert.Same(reference, row.GuaranteeReference);
        }

        /// <summary>
        /// Creates an entity in the given manager, gives its key column a fresh Guid and adds it to
        /// the manager before it is used.
        /// </summary>
        private static T NewEntity<T>(PersistenceManager manager, string keyColumn) where T : Entity
        {
            var entity = manager.CreateEntity<T>();
            entity[keyColumn] = Guid.NewGuid();
            entity.AddToManager();
            return entity;
        }
    }
}
