/*
 * Reaches TaxlineConfigurationDataGatherer and DeclarationDutyAndVatChargeLineData by reflection,
 * using their full type names in the service assembly. It checks CalculateDutyAndVatAmounts with
 * tax details whose first and second deferments both equal the configured account. Duty is
 * expected to be TotalDuty plus TotalOther, 100 + 5 = 105, and VAT to be TotalVat, 20.
 */
using System;
using System.Reflection;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Xunit;

namespace Backend.Tests.JobCostingServiceHost
{
    public class TaxlineConfigurationDataGathererTests
    {
        /// <summary>
        /// Ends in a dot so that a type name can be appended directly.
        /// </summary>
        private const string Namespace = "CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation.";

        /// <summary>The tax details of a CDS declaration whose duty and VAT are both paid from the same deferment account.</summary>
        private sealed class TaxDetails : IInterceptor
        {
            private readonly string m_Deferment;

            public TaxDetails(string deferment)
            {
                m_Deferment = deferment;
            }

            public void Intercept(IInvocation invocation)
            {
                switch (invocation.Method.Name)
                {
                    // Both deferments return the same account, the case the test name describes.
                    case "get_FirstDeferment":
                    case "get_SecondDeferment":
                        invocation.ReturnValue = m_Deferment;
                        break;
                    case "get_TotalDuty":
                        invocation.ReturnValue = 100m;
                        break;
                    case "get_TotalOther":
                        invocation.ReturnValue = 5m;
                        break;
                    case "get_TotalVat":
                        invocation.ReturnValue = 20m;
                        break;
                    default:
                        // Any other member throws, so the test fails if the calculation reads
                        // anything beyond these five.
                        throw new NotSupportedException(invocation.Method.Name);
                }
            }
        }

        [Fact]
        public void BothDefermentsOfTheConfiguredAccountChargeDutyAndVat()
        {
            var assembly = typeof(CYRETIX.Sequoia.JobCostingService.JobCostingService).Assembly;
            // Passing true makes GetType throw if the type is missing, instead of returning null.
            var gathererType = assembly.GetType(Namespace + "TaxlineConfigurationDataGatherer", true);
            var chargeLineDataType = assembly.GetType(Namespace + "DeclarationDutyAndVatChargeLineData", true);
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

            // The flags let Activator find a non-public constructor; it takes four arguments, all
            // passed as null.
            var gatherer = Activator.CreateInstance(gathererType, Flags, null, new object[] { null, null, null, null }, null);
            // True allows a non-public parameterless constructor.
            var chargeLineData = Activator.CreateInstance(chargeLineDataType, true);
            var taxDetails = new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IJobCostingCdsTaxDetails>(new TaxDetails("1234567"));

            // The third argument is the configured account that the deferments are compared
            // against.
            gathererType.GetMethod("CalculateDutyAndVatAmounts", Flags).Invoke(gatherer, new object[] { chargeLineData, taxDetails, "1234567" });

            // 105 comes from TotalDuty 100 plus TotalOther 5; VAT is TotalVat unchanged.
            Assert.Equal(105m, (decimal)chargeLineDataType.GetProperty("DutyAmount", Flags).GetValue(chargeLineData));
            Assert.Equal(20m, (decimal)chargeLineDataType.GetProperty("VatAmount", Flags).GetValue(chargeLineData));
        }
    }
}
