/*
 * Collects the string keys the query builder uses to name operators, input presenters, input
 * views, formatters and query-line builders, plus a few layout numbers. Each operator key starts
 * with a per-type prefix, such as string, date, numeric int, numeric double or boolean. The prefix
 * literals further down are exact leading text of every key in their group, so a key's group can
 * be found with a starts-with test. Input presenter keys are the presenter prefix followed by the
 * full .NET type names of the inputs. Public const values are copied into any assembly that uses
 * them, so a changed value takes effect there only after that assembly is rebuilt.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public static class QueryBuilderConstants
    {
        #region Uris

        #region Operator Uris

        #region String Operator Uris

        /// <summary>
        /// In C# each doubled backslash in these literals is one character, so this value reads
        /// operator:\\string\equals at run time. The prefix literals below are written the same way
        /// and must stay in step with these keys.
        /// </summary>
        public const string StringEqualsOperator = "operator:\\\\string\\equals";
        public const string StringIsBlankOperator = "operator:\\\\string\\isBlank";
        public const string StringIsNotBlankOperator = "operator:\\\\string\\isNotBlank";
        public const string StringDoesNotEqualOperator = "operator:\\\\string\\doesNotEqual";
        public const string StringStartWithOperator = "operator:\\\\string\\startsWith";
        public const string StringEndsWithOperator = "operator:\\\\string\\endsWith";
        public const string StringContainsOperator = "operator:\\\\string\\contains";
        public const string StringDoesNotContainOperator = "operator:\\\\string\\doesNotContain";

        /// <summary>
        /// The four delimited variants are the plain key with a trailing \delimited segment, which
        /// OperatorForDelimitedStringEndsWithLiteral matches at the end. A new delimited operator
        /// needs the same ending.
        /// </summary>
        public const string StringEqualsLikeOperator = "operator:\\\\string\\equals\\delimited";
        public const string StringStartsWithDelimitedOperator = "operator:\\\\string\\startsWith\\delimited";
        public const string StringEndsWithDelimitedOperator = "operator:\\\\string\\endsWith\\delimited";
        public const string StringDoesNotEqualDelimitedOperator = "operator:\\\\string\\doesNotEqual\\delimited";

        #endregion

        #region Date Operator Uris

        /// <summary>
        /// Every date key starts with OperatorForDateStartsWithLiteral, as does
        /// OperatorForInLastNumberOfDays further down.
        /// </summary>
        public const string DateIsThisWeekOperator = "operator:\\\\date\\isThisWeek";
        public const string DateIsLastWeekOperator = "operator:\\\\date\\isLastWeek";
        public const string DateIsThisMonthOperator = "operator:\\\\date\\isThisMonth";
        public const string DateIsLastMonthOperator = "operator:\\\\date\\isLastMonth";
        public const string DateIsThisYearOperator = "operator:\\\\date\\isThisYear";
        public const string DateIsLastYearOperator = "operator:\\\\date\\isLastYear";
        public const string DateIsBetweenOperator = "operator:\\\\date\\isBetween";
        public const string DateIsOnOrAfterOperator = "operator:\\\\date\\isOnOrAfter";
        public const string DateIsOnOrBeforeOperator = "operator:\\\\date\\isOnOrBefore";
        public const string DateIsInMonthOperator = "operator:\\\\date\\IsInMonth";
        public const string DateIsBlankOperator = "operator:\\\\date\\isBlank";

        #endregion

        #region Boolean Operator Uris

        public const string BooleanEqualsOperator = "operator:\\\\boolean\\equals";

        #endregion

        #endregion

        #region Input Presenter and Input View Uris

        /// <summary>
        /// Each presenter key is InputPresenterUriPrefix followed by the full name of the input
        /// type, here System.String. Its view key is a separate name that does not follow that
        /// pattern.
        /// </summary>
        public const string SingleStringInputPresenterUri = "inputPresenter:\\System.String";
        public const string SingleStringInputViewUri = "inputView:\\singleString";

        public const string SingleDateInputPresenterUri = "inputPresenter:\\System.DateTime";
        public const string SingleDateInputViewUri = "inputView:\\singleDate";

        /// <summary>
        /// Two date inputs give the type name twice, run together with no separator:
        /// System.DateTime followed by System.DateTime.
        /// </summary>
        public const string DoubleDateInputPresenterUri = "inputPresenter:\\System.DateTimeSystem.DateTime";
        public const string DoubleDateInputViewUri = "inputView:\\doubleDate";

        /// <summary>
        /// With no inputs the type-name part is empty, so this value is identical to
        /// InputPresenterUriPrefix.
        /// </summary>
        public const string NoInputPresenterUri = "inputPresenter:\\";
        public const string NoInputViewUri = "inputView:\\noInput";

        /// <summary>
        /// Shared leading text of every presenter key in this class.
        /// </summary>
        internal const string InputPresenterUriPrefix = "inputPresenter:\\";
        #endregion

        #region Date Formatter Uris

        public const string MonthYearDateFormatterUri = "formatter:\\monthYearDate";

        /// <summary>
        /// In .NET date formatting the standard specifier y gives the culture's year-and-month
        /// pattern. The edit mask below uses the same specifier.
        /// </summary>
        internal const string MonthYearDateFormatterFormatString = "y";
        internal const string MonthYearDateFormatterEditMask = "y";

        #endregion

        #region Query Line Builder Uris

        /// <summary>
        /// Unlike the operator keys, these query-line builder keys have a single backslash after
        /// the scheme.
        /// </summary>
        public const string DefaultQueryLineBuilderUri = "queryLineBuilder:\\default";
        public const string DelimitedContainsQueryLineBuilderUri = "queryLineBuilder:\\delimitedContains";
        public const string DelimitedDoesNotContainQueryLineBuilderUri = "queryLineBuilder:\\delimitedDoesNotContain";
        public const string DelimitedStartsWithQueryLineBuilderUri = "queryLineBuilder:\\delimitedStartsWith";
        public const string DelimitedEndsWithQueryLineBuilderUri = "queryLineBuilder:\\delimitedEndsWith";

        #endregion

        #region Search Query Names

        /// <summary>
        /// Internal query names, reachable only from this assembly.
        /// </summary>
        internal const string DeclarationFindQueryName = "declarationFind";
        internal const string AgentInventoryFindQueryName = "agentInventoryFind";

        #endregion

        #region Integer Operators

        /// <summary>
        /// Unlike most view keys, the integer and double view keys reuse the .NET type name, so
        /// after the scheme their text matches the paired presenter keys.
        /// </summary>
        public const string SingleIntegerInputPresenterUri = "inputPresenter:\\System.Int32";
        public const string SingleIntegerInputViewUri = "inputView:\\System.Int32";

        /// <summary>
        /// All integer keys start with OperatorForIntegerStartsWithLiteral. The not-equal member's
        /// value ends in doesNotEqual, not notEqualTo.
        /// </summary>
        public const string IntegerEqualsOperator = "operator:\\\\numeric\\int\\equals";
        public const string IntegerIsGreaterThanOperator = "operator:\\\\numeric\\int\\isGreaterThan";
        public const string IntegerIsGreaterThanOrEqualToOperator = "operator:\\\\numeric\\int\\isGreaterThanOrEqualTo";
        public const string IntegerIsLessThanOperator = "operator:\\\\numeric\\int\\isLessThan";
        public const string IntegerIsLessThanOrEqualToOperator = "operator:\\\\numeric\\int\\isLessThanOrEqualTo";
        public const string IntegerNotEqualToOperator = "operator:\\\\numeric\\int\\doesNotEqual";
        #endregion

        #region Double Operators

        public const string SingleDoubleInputPresenterUri = "inputPresenter:\\System.Double";
        public const string SingleDoubleInputViewUri = "inputView:\\System.Double";

        /// <summary>
        /// Double keys mirror the integer set under the numeric\double segment and are matched by
        /// OperatorForDoubleStartsWithLiteral.
        /// </summary>
        public const string DoubleEqualsOperator = "operator:\\\\numeric\\double\\equals";
        public const string DoubleIsGreaterThanOperator = "operator:\\\\numeric\\double\\isGreaterThan";
        public const string DoubleIsGreaterThanOrEqualToOperator = "operator:\\\\numeric\\double\\isGreaterThanOrEqualTo";
        public const string DoubleIsLessThanOperator = "operator:\\\\numeric\\double\\isLessThan";
        public const string DoubleIsLessThanOrEqualToOperator = "operator:\\\\numeric\\double\\isLessThanOrEqualTo";
        public const string DoubleNotEqualToOperator = "operator:\\\\numeric\\double\\doesNotEqual";
        #endregion

        #region Boolean Operators

        /// <summary>
        /// The boolean presenter key follows the type-name pattern. BooleanEqualsOperator above is
        /// the only boolean operator key, and it starts with OperatorForBooleanStartsWithLiteral.
        /// </summary>
        public const string BooleanInputPresenterUri = "inputPresenter:\\System.Boolean";
        public const string BooleanInputViewUri = "inputView:\\boolean";

        #endregion

        #endregion

        /// <summary>
        /// These three are static fields, not constants or read-only, so any code in this assembly
        /// can change them at run time. Every later reader then sees the new value.
        /// </summary>
        internal static int QueryLineHeight = 24;
        internal static int StartingNumberOfQueryLines = 3;
        internal static int NumberOfQueryLines = 1;

        #region Properties

        /// <summary>
        /// Leading text for starts-with tests on operator keys.
        /// OperatorForDelimitedStringEndsWithLiteral differs: it matches the end of the four
        /// delimited string keys and has no backslash.
        /// </summary>
        public const string OperatorForStringStartsWithLiteral = "operator:\\\\string\\";
        public const string OperatorForDelimitedStringEndsWithLiteral = "delimited";
        public const string OperatorForDateStartsWithLiteral = "operator:\\\\date\\";

        public const string OperatorForDoubleStartsWithLiteral = "operator:\\\\numeric\\double\\";
        public const string OperatorForIntegerStartsWithLiteral = "operator:\\\\numeric\\int\\";
        public const string OperatorForBooleanStartsWithLiteral = "operator:\\\\boolean\\";
        #endregion

        #region Default Date Operator Values
 
        /// <summary>
        /// This key shares the date prefix, so a starts-with test puts it in the date group.
        /// </summary>
        public const string OperatorForInLastNumberOfDays = "operator:\\\\date\\isInLastNumberOfDays";

        #endregion

        #region CTC Movement Status 

        /// <summary>
        /// The prefix literal here is the leading text of both status keys below it.
        /// </summary>
        public const string OperatorForCtcMovementStatusStartsWithLiteral = "operator:\\\\ctcMovementStatus\\";
        public const string CtcMovementStatusEqualsOperator = "operator:\\\\ctcMovementStatus\\equals";
        public const string CtcMovementStatusDoesNotEqualOperator = "operator:\\\\ctcMovementStatus\\doesNotEqual";

        #endregion

        #region ICS Status 

        /// <summary>
        /// Both keys start with operator:\\icsStatus\ as read at run time.
        /// </summary>
        public const string IcsStatusEqualsOperator = "operator:\\\\icsStatus\\equals";
        public const string IcsStatusDoesNotEqualOperator = "operator:\\\\icsStatus\\doesNotEqual";

        #endregion
    }
  
  
}
