using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.ValidationRulesEngine;
using Xunit;

namespace Backend.Tests.ValidationRulesEngine
{
    public class ValidationRuleControllerTests
    {
        public class Consignment
        {
            public string Reference { get; set; }
            public List<Package> Packages { get; set; }
        }

        public class Shipment
        {
            public string Reference { get; set; }
            public Package[] Packages { get; set; }
        }

        public class Package
        {
            public string Marks { get; set; }
            public decimal GrossMass { get; set; }
        }

        private const string Rules = @"{
  'ValidationContexts': [ { 'ValidationContextName': 'submit', 'RuleIdentifiers': [ '11111111-1111-1111-1111-111111111111', '22222222-2222-2222-2222-222222222222' ] } ],
  'Rules': [
    { 'Identifier': '11111111-1111-1111-1111-111111111111', 'PropertyPath': '', 'RuleName': 'ReferenceRequired',
      'Expression': 'obj.Instance.Reference != null', 'ErrorMessage': 'A reference is required', 'Severity': 'Error' },
    { 'Identifier': '22222222-2222-2222-2222-222222222222', 'PropertyPath': 'Packages', 'RuleName': 'MassPositive',
      'Expression': 'obj.Instance.GrossMass > 0', 'ErrorMessage': 'Package $(obj.Instance.Marks) weighs $(obj.Instance.GrossMass)', 'Severity': 'Warning' }
  ] }";

        [Fact]
        public void RulesFromJsonAreParsedAndRunOverTheObjectAndEachItemOfItsLists()
        {
            var controller = new ValidationRuleController();
            controller.RuleRepository.RegisterRules(Rules);
            var consignment = new Consignment
            {
                Reference = "C1",
                Packages = new List<Package> { new Package { Marks = "A", GrossMass = 5 }, new Package { Marks = "B", GrossMass = 0 } }
            };

            var broken = controller.RuleRunner.RunRules(consignment, "submit").BrokenValidationRules;

            var result = Assert.Single(broken);
            Assert.Equal("MassPositive", result.RuleName);
            Assert.Equal("Packages", result.PropertyPath);
            Assert.Equal("Package B weighs 0.0", result.Message);

            consignment.Reference = null;
            Assert.Equal(new[] { "ReferenceRequired", "MassPositive" },
                         controller.RuleRunner.RunRules(consignment, "submit").BrokenValidationRules.Select(r => r.RuleName));
        }

        [Fact]
        public void RulesOnAnArrayPropertyRunOverEachItemOfTheArray()
        {
            var controller = new ValidationRuleController();
            controller.RuleRepository.RegisterRules(Rules);
            var shipment = new Shipment { Reference = "S1", Packages = new[] { new Package { Marks = "A", GrossMass = 0 }, new Package { Marks = "B", GrossMass = 3 } } };

            var result = Assert.Single(controller.RuleRunner.RunRules(shipment, "submit").BrokenValidationRules);

            Assert.Equal("MassPositive", result.RuleName);
            Assert.Equal("Packages", result.PropertyPath);
        }
    }
}
