/*
 * Describes the "equals" comparison for the declaration status query line. It maps to
 * ComparisonOperator.Equal and takes its value from IcsStatusInputPresenter, which is set in the
 * constructor. It shows a resource text to the user, uses an empty formatter name and names the
 * default query line builder.
 */
using System;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.Operator
{
	public class IcsStatusEqualsOperator : IQueryOperator
	{
		public ComparisonOperator ComparisonOperator
		{
			get { return ComparisonOperator.Equal; }
		}

		public Type[] InputType { get; private set; }

		public string FormatterName
		{
			get { return string.Empty; }
		}

		public string OperatorName
		{
			get { return "operator:\\\\icsStatus\\equals"; }
		}

		public string DisplayValue
		{
			get { return Resources.IcsStatusEqualsOperatorDisplayValue; }
		}

		public string QueryLineBuilderName
		{
			get { return "queryLineBuilder:\\default"; }
		}

		public IcsStatusEqualsOperator()
		{
			InputType = new[] {typeof(IcsStatusInputPresenter)};
		}
	}
}
