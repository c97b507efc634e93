/*
 * Calls the non-public BuildAddress of SalesInvoiceReportDataImpl by reflection. It is given an
 * account proxy that has a name and an empty address list, and the expected result is the name
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation;
using Xunit;

namespace Backend.Tests.JobCostingServiceHost
{
    public class SalesInvoiceReportDataTests
    {
        /// <summary>A CRM account with a name and no addresses recorded yet.</summary>
        private sealed class AccountWithoutAddresses : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                switch (invocation.Method.Name)
                {
                    case "get_Name":
                        invocation.ReturnValue = "Acme Freight Ltd";
                        break;
                    case "get_Addresses":
                        // An empty list, not null: the account exists but has no address on
                        // record.
                        invocation.ReturnValue = new List<IAccountAddress>();
                        break;
                    default:
                        // Any other member throws, so the test fails if BuildAddress reads more
                        // than the name and addresses.
                        throw new NotSupportedException(invocation.Method.Name);
                }
            }
        }

        [Fact]
        public void AnInvoiceeWithoutAnAddressIsPrintedByName()
        {
            // Built with all four dependencies null.
            var reportData = new SalesInvoiceReportDataImpl(null, null, null, null);
            var account = new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IAccount>(new AccountWithoutAddresses());

            // The parameter type array selects the IAccount overload, and the NonPublic flag is
            // needed because the method is not public.
            var address = (string)typeof(SalesInvoiceReportDataImpl)
                .GetMethod("BuildAddress", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IAccount) }, null)
                .Invoke(reportData, new object[] { account });

            Assert.Equal("Acme Freight Ltd", address);
        }
    }
}
