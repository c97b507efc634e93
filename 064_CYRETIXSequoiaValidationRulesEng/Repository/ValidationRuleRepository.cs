using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
	public class ValidationRuleRepository : IInternalValidationRuleRepository
	{
		// keyed on ValidationContext
		private readonly Dictionary<string, List<IValidationContext>> m_RulesToRun = new Dictionary<string, List<IValidationContext>>();

		public void RegisterRules(IValidationRules rules)
		{
			ValidateRules(rules);

			foreach (var g in rules.ValidationContexts.GroupBy(x => x.ValidationContextName))
			{
				var rulesToAdd = g.SelectMany(x => x.RuleIdentifiers).Distinct()
												.Join(rules.Rules, ruleIdentifier => ruleIdentifier, validationRule => validationRule.Identifier, (_, validationRule) => validationRule).ToList();

				List<IValidationContext> rulesToRun;
				if (!m_RulesToRun.TryGetValue(g.Key, out rulesToRun))
				{
					rulesToRun = new List<IValidationContext>();
					m_RulesToRun.Add(g.Key, rulesToRun);
				}

				// Wrap them up so when we block out broken cds paths, we don't touch the original rule and affect other contexts.
				var wrapped = WrapExpressions(rulesToAdd);
				rulesToRun.AddRange(wrapped);
			}
		}

		public void RegisterRules(string jsonFormattedRules)
		{
			var jsonSettings = new JsonSerializerSettings
				{
					Converters = new JsonConverter[]
					{
						new AbstractConverter<ValidationRules, IValidationRules>(),
						new AbstractConverter<ValidationContextCorrelation, IValidationContextCorrelation>(),
						new AbstractConverter<ValidationRule, IValidationRule>()
					}
				};

		    var rules = JsonConvert.DeserializeObject<IValidationRules>(jsonFormattedRules, jsonSettings);

			RegisterRules(rules);
		}

		/// <summary>
		/// Gets the rules to run.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <returns>IList{ValidationContext}.</returns>
		public IList<IValidationContext> GetRulesToRun(string context)
		{
			List<IValidationContext> rulesList;
			return m_RulesToRun.TryGetValue(context, out rulesList) ? rulesList : new List<IValidationContext>();
		}

		public void Clear()
		{
			m_RulesToRun.Clear();
		}

		private void ValidateRules(IValidationRules rules)
		{
			var duplicates = rules.Rules.GroupBy(x => x.Identifier)
									.Where(g => g.Count() > 1)
									.ToList();

			if (duplicates.Any())
			{
				throw new InvalidOperationException(
					$"Duplicate rule identifiers detected: [{string.Join(",", duplicates.Select(x => x.Key))}]");
			}
		}

		private class AbstractConverter<TReal, TAbstract> : JsonConverter
		where TReal : TAbstract
		{
			public override bool CanConvert(Type objectType)
			{
				return objectType == typeof(TAbstract);
			}

			public override object ReadJson(
				JsonReader reader,
				Type type,
				object value,
				JsonSerializer jser)
			{
				return jser.Deserialize<TReal>(reader);
			}

			public override void WriteJson(
				JsonWriter writer,
				object value,
				JsonSerializer jser)
			{
				jser.Serialize(writer, value);
			}
		}


		/// <summary>
		/// For evaluation we wrap each validation rule in a class that contains (as well as the validation rule) space for the list of invalid sections
		/// and a way of recording that a fatal error occurred.
		/// </summary>
		/// <param name="rulesToAdd">The rules to add.</param>
		/// <returns>System.Collections.Generic.List&lt;CYRETIX.Sequoia.ValidationRulesEngine.Validate.IValidationContext&gt;.</returns>
		private static List<IValidationContext> WrapExpressions(List<IValidationRule> rulesToAdd)
		{
			return rulesToAdd.Select(x => new Validate.ValidationContext { OriginalValidationRule = x })
				.Cast<IValidationContext>()
				.ToList();
		}
	}
}
