/*
 * Runs three aspects directly by building MethodInterceptionArgs by hand, with a delegate as the
 * intercepted body. The tests cover licence checking, transactional scoping and raising
 * PropertyChanged by reflection.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Transactions;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.AopPatterns.LicenseCheckerAttribute;
using PostSharp.Aspects;
using Xunit;

namespace Backend.Tests.AopPatterns
{
    public class AopPatternsTests
    {
        [Fact]
        public void WithoutALicenceNeitherAModuleNorACdsTestDeclarationCallRuns()
        {
            // no licence is made or shipped: LicenseReader holds none, and IsLicensedForModule fails on it, so the call never runs
            var called = false;
            var aspect = new SequoiaLicenseCheckerAttribute("CDS");
            // Both testDeclaration values are tried, so the refusal cannot depend on whether the
            // declaration is marked as a test.
            foreach (var test in new[] { "false", "true" })
            {
                var request = new CreateRequest { Content = "<declaration><testDeclaration>" + test + "</testDeclaration></declaration>" };
                // The body only sets called; if the aspect ever let the call through, the final
                // assertion would fail.
                var args = new MethodInterceptionArgs(null, MethodBase.GetCurrentMethod(), new Arguments(request), (i, a) => called = true);
                Assert.ThrowsAny<Exception>(() => aspect.OnInvoke(args));
            }

            Assert.False(called);
        }

        [Fact]
        public void TransactionallyScopedCommitsOnSuccessAndRollsBackOnError()
        {
            var aspect = new TransactionallyScopedAttribute();
            TransactionStatus status = TransactionStatus.Active;
            // The body hooks TransactionCompleted on the ambient transaction before it runs, so
            // status records how the aspect's transaction ended. Without an ambient transaction,
            // Transaction.Current is null and the body throws.
            Func<Func<object>, MethodInterceptionArgs> call = body => new MethodInterceptionArgs(null, MethodBase.GetCurrentMethod(), new Arguments(), (i, a) =>
            {
                Transaction.Current.TransactionCompleted += (s, e) => status = e.Transaction.TransactionInformation.Status;
                return body();
            });

            var args = call(() => 42);
            aspect.OnInvoke(args);
            // The aspect has to copy the body's result, 42, into ReturnValue.
            Assert.Equal(42, args.ReturnValue);
            Assert.Equal(TransactionStatus.Committed, status);

            // The body's exception must reach the caller with its type unchanged, and the
            // transaction must end Aborted.
            Assert.Throws<InvalidOperationException>(() => aspect.OnInvoke(call(() => { throw new InvalidOperationException(); })));
            Assert.Equal(TransactionStatus.Aborted, status);
        }

        /// <summary>
        /// The event is declared here and the row adds nothing, so its backing field lives on the
        /// base type and not on the row's own type; the test checks that Notify still reaches it.
        /// </summary>
        private class NotifyingBase : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
        }

        private class NotifyingRow : NotifyingBase
        {
        }

        [Fact]
        public void NotifyRaisesPropertyChangedDeclaredInABaseClass()
        {
            var row = new NotifyingRow();
            string changed = null;
            row.PropertyChanged += (s, e) => changed = e.PropertyName;

            ReflectivelyRaisePropertyChanged.Notify(row, "Status");

            Assert.Equal("Status", changed);
        }
    }
}
