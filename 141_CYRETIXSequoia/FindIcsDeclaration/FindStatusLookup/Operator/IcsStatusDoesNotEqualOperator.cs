/*
 * Describes the "does not equal" comparison for the declaration status query line. It maps to
 * ComparisonOperator.NotEqual and takes its value from IcsStatusInputPresenter, which is set in
 * the constructor. It shows a resource text to the user, uses an empty formatter name and names
 * the default query line builder.
 */
using System;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.Operator
{
	public class IcsStatusDoesNotEqualOperator : IQueryOperator
	{
		public ComparisonOperator ComparisonOperator
		{
			get { return ComparisonOperator.NotEqual; }
		}

		public Type[] InputType { get; private set; }

		public string FormatterName
		{
			get { return string.Empty; }
		}

		public string OperatorName
		{
			get { return "operator:\\\\icsStatus\\doesNotEqual"; }
		}

		public string DisplayValue
		{
			get { return Resources.IcsStatusDoesNotEqualOperatorDisplayValue; }
		}

		public string QueryLineBuilderName
		{
			get { return "queryLineBuilder:\\default"; }
		}

		public IcsStatusDoesNotEqualOperator()
		{
			InputType = new[] {typeof(IcsStatusInputPresenter)};
		}
	}
}
