/*
 * Turns a DevExpress criteria tree into a Dynamic LINQ where-clause string by walking it with a
 * visitor. GetDynamicLinqWhere hands the root to a DynamicLinqWhereGenerator, whose Process method
 * sends each node down one of three paths: properties go to FormatOperandProperty, values go to
 * FormatOperandValue, and every other node goes back through Accept. Because the derived class
 * re-implements ICriteriaVisitor, its own Visit methods for values, binary, unary and function
 * nodes take precedence, while between, in and group nodes use the base versions. String values
 * receive extra handling: a marker is stripped, date-parsable text is wrapped in
 * Convert.ToDateTime, and tokens such as "@DAY-3" become times relative to now.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Data.Db;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB.Helpers;

namespace CYRETIX.Sequoia.Common
{
    public static class CyretixCriteriaToWhereClauseHelper
    {
        /// <summary>
        /// The dot is a regex wildcard, so any single character may stand between "Interpret" and
        /// "AsString".
        /// </summary>
        private static readonly Regex InterpretAsStringRegex = new Regex("Interpret.AsString");

        public static string GetDynamicLinqWhere(CriteriaOperator op)
        {
            // Accept returns object, so the result is cast back to the string that every visit
            // method here produces.
            return (string)op.Accept(new DynamicLinqWhereGenerator());
        }

        private static string EscapeStringLiteral(object value)
        {
            // Doubles each double quote, so a"b becomes a""b for use inside a quoted literal.
            return Convert.ToString(value).Replace("\"", "\"\"");
        }

        abstract class BaseWhereGenerator : ICriteriaVisitor
        {
            protected abstract string FormatOperandProperty(OperandProperty operand);

            /// <summary>
            /// Returns null for a null operand, which the group visitor then drops.
            /// </summary>
            protected string Process(CriteriaOperator operand)
            {
                if (ReferenceEquals(operand, null))
                    return null;

                OperandProperty op = operand as OperandProperty;
                if (!object.ReferenceEquals(op, null))
                    return FormatOperandProperty(op);
                if (!object.ReferenceEquals(operand as OperandValue, null))
                {
                    return FormatOperandValue((OperandValue)operand);
                }
                return (string)operand.Accept(this);
            }

            /// <summary>
            /// The marker is removed by writing back into the operand itself, so the tree passed in
            /// is changed. The stripped value then skips the date parse below, but still goes
            /// through the visitor's own value formatting.
            /// </summary>
            private string FormatOperandValue(OperandValue operand)
            {
                if (operand.Value is string)
                {
                    var currentValue = (string)operand.Value;

                    if (InterpretAsStringRegex.IsMatch(currentValue))
                    {
                        operand.Value = InterpretAsStringRegex.Replace(currentValue, "");
                        return (string)(operand.Accept(this));
                    }

                    DateTime dateTimeParseValue;
                    // TryParse uses the current culture, so whether a string counts as a date
                    // depends on the machine's settings. The original text is kept, not the parsed
                    // value.
                    if (DateTime.TryParse(currentValue, out dateTimeParseValue))
                    {
                        return string.Format("Convert.ToDateTime(\"{0}\")", EscapeStringLiteral(operand.Value));
                    }
                }

                // Non-string values, and strings that are not dates, are formatted by the runtime
                // visitor's Visit(OperandValue).
                return (string)operand.Accept(this);
            }

            Object ICriteriaVisitor.Visit(OperandValue theOperand)
            {
                return theOperand.ToString();
            }

            Object ICriteriaVisitor.Visit(BetweenOperator theOperator)
            {
                // A between node is rewritten as Begin <= Test And Test <= End and processed
                // again, so its output comes from the group and binary visitors.
                return Process(new GroupOperator(
                                GroupOperatorType.And,
                                new BinaryOperator(theOperator.BeginExpression, theOperator.TestExpression, BinaryOperatorType.LessOrEqual),
                                new BinaryOperator(theOperator.TestExpression, theOperator.EndExpression, BinaryOperatorType.LessOrEqual)
                                )
                            );

            }

            /// <summary>
            /// Produces "left in (a,b,c)"; an operator with no operands yields "left in ()".
            /// </summary>
            Object ICriteriaVisitor.Visit(InOperator theOperator)
            {
                string leftOperand = Process(theOperator.LeftOperand);
                StringBuilder builder = new StringBuilder();

                foreach (CriteriaOperator operand in theOperator.Operands)
                {
                    if (builder.Length > 0)
                        builder.Append(',');
                    builder.Append(Process(operand));
                }

                return string.Format(CultureInfo.InvariantCulture, "{0} in ({1})", leftOperand, builder.ToString());
            }

            /// <summary>
            /// Null parts are skipped, and the rest are joined with the enum name, such as " And "
            /// or " Or ". Even a single part is wrapped in parentheses.
            /// </summary>
            Object ICriteriaVisitor.Visit(GroupOperator theOperator)
            {
                StringCollection innerStringColl = new StringCollection();
                foreach (CriteriaOperator operand in theOperator.Operands)
                {
                    string toAdd = Process(operand);
                    if (toAdd != null)
                        innerStringColl.Add(toAdd);
                }
                return '(' + StringListHelper.DelimitedText(innerStringColl, " " + theOperator.OperatorType + " ") + ')';
            }

            Object ICriteriaVisitor.Visit(UnaryOperator theOperator)
            {
                return BaseFormatterHelper.DefaultFormatUnary(theOperator.OperatorType, Process(theOperator.Operand));
            }

            /// <summary>
            /// The base throws for binary and function nodes; only the derived generator formats
            /// them.
            /// </summary>
            Object ICriteriaVisitor.Visit(BinaryOperator theOperator)
            {
                throw new NotSupportedException();
            }

            Object ICriteriaVisitor.Visit(FunctionOperator theOperator)
            {
                throw new NotSupportedException();
            }
        }

        class DynamicLinqWhereGenerator : BaseWhereGenerator, ICriteriaVisitor
        {
            /// <summary>
            /// Ints and bools use ToString, so a bool becomes True or False. Doubles use the
            /// invariant culture so the decimal point is always a dot. Every other type, and any
            /// string that is not a relative-date token, is quoted and escaped.
            /// </summary>
            Object ICriteriaVisitor.Visit(OperandValue theOperand)
            {
                if (theOperand.Value is int)
                {
                    return theOperand.Value.ToString();
                }

                if (theOperand.Value is bool)
                {
                    return theOperand.Value.ToString();
                }

                if (theOperand.Value is double)
                {
                    return Convert.ToString(theOperand.Value, CultureInfo.InvariantCulture);
                }

                if (theOperand.Value is string)
                {
                    var value = this.CheckCustomDateFormat((string)theOperand.Value);

                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                }


                return string.Format("\"{0}\"", EscapeStringLiteral(theOperand.Value));
            }

            private string CheckCustomDateFormat(string value)
            {
                try
                {
                    // Single quotes are removed and the text is upper-cased, so "'@day-3'" is
                    // matched as "@DAY-3". Any exception, such as an unparsable number in "@DAYS",
                    // results in null, and the caller then quotes the string instead.
                    var currentValue = value.Replace("'", string.Empty).ToUpper();

                    if (currentValue.StartsWith("@DAY"))
                    {
                        return this.MakeCustomDateTimeFormat(
                            currentValue,
                            "@DAY",
                            (currentDateTime, change) => currentDateTime.AddDays(change));
                    }

                    if (currentValue.StartsWith("@MONTH"))
                    {
                        return this.MakeCustomDateTimeFormat(
                            currentValue,
                            "@MONTH",
                            (currentDateTime, change) => currentDateTime.AddMonths(change));
                    }

                    if (currentValue.StartsWith("@YEAR"))
                    {
                        return this.MakeCustomDateTimeFormat(
                            currentValue,
                            "@YEAR",
                            (currentDateTime, change) => currentDateTime.AddYears(change));
                    }

                    if (currentValue.StartsWith("@HOUR"))
                    {
                        return this.MakeCustomDateTimeFormat(
                            currentValue,
                            "@HOUR",
                            (currentDateTime, change) => currentDateTime.AddHours(change));
                    }

                    if (currentValue.StartsWith("@MINUTE"))
                    {
                        return this.MakeCustomDateTimeFormat(
                            currentValue,
                            "@MINUTE",
                            (currentDateTime, change) => currentDateTime.AddMinutes(change));
                    }
                }
                catch (Exception)
                {
                    // well that didn't go well.  let's try the other, standard way.
                }

                return null;
            }

            private string MakeCustomDateTimeFormat(string value, string customLeftOperand, Func<DateTime, int, DateTime> function)
            {
                var dayValue = value.Replace(customLeftOperand, string.Empty).Trim();

                var changeValue = 0;

                if (!string.IsNullOrEmpty(dayValue))
                {
                    var sign = (dayValue[0] == '+' || dayValue[0] == '-') ? dayValue[0].ToString(CultureInfo.InvariantCulture) : string.Empty;

                    dayValue = dayValue.Substring(sign.Length).Trim();
                    changeValue = Convert.ToInt32(dayValue);
                    if (sign == "-")
                    {
                        changeValue *= -1;
                    }
                }

                var result = function.Invoke(DateTime.Now, changeValue);
                // The DateTime is written with the current culture's default format, the same
                // format that Convert.ToDateTime will read back.
                return string.Format("Convert.ToDateTime(\"{0}\")", result);
            }

            Object ICriteriaVisitor.Visit(BinaryOperator theOperator)
            {
                string left = Process(theOperator.LeftOperand);
                string right = Process(theOperator.RightOperand);

                // Quotes are stripped so that a quoted GUID value can be tested as a bare GUID.
                var cleanRightSentValue = right.Replace("\"", string.Empty);

                try
                {
                    // If the right side matches the GUID pattern (braces optional) and the Guid
                    // constructor accepts it, ".ToString()" is appended to the left side so the
                    // property is compared as text with the quoted value. A constructor failure is
                    // caught and left unchanged.
                    if (RegexLibrary.TestValid("^\\{?[a-fA-F\\d]{8}-([a-fA-F\\d]{4}-){3}[a-fA-F\\d]{12}\\}?$", cleanRightSentValue))
                    {
                        var manualCheck = new Guid(cleanRightSentValue);

                        left += ".ToString()";
                    }
                }
                catch (Exception)
                {
                    // Must not be a guid.  Proceed as normal.
                }

                return CyretixDynamicLinqFormatterHelper.FormatBinary(theOperator.OperatorType, left, right);
            }

            Object ICriteriaVisitor.Visit(FunctionOperator theOperator)
            {
                // Operands are processed in order into an array that keeps the function's argument
                // positions.
                var stringOperands = new string[theOperator.Operands.Count];
                for (int i = 0; i < theOperator.Operands.Count; i++)
                {
                    stringOperands[i] = Process(theOperator.Operands[i]);
                }
                return CyretixDynamicLinqFormatterHelper.FormatFunction(theOperator.OperatorType, stringOperands);
            }

            Object ICriteriaVisitor.Visit(UnaryOperator theOperator)
            {
                return CyretixDynamicLinqFormatterHelper.FormatUnary(theOperator.OperatorType, Process(theOperator.Operand));
            }

            /// <summary>
            /// The property name is emitted exactly as given, with no quoting or prefix.
            /// </summary>
            protected override string FormatOperandProperty(OperandProperty operand)
            {
                return operand.PropertyName;
            }
        }
    }
}
