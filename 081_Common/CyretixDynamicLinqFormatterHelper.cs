/*
 * Turns DevExpress criteria operators into Dynamic LINQ expression text by placing operand strings
 * that are already formatted into fixed templates. FormatBinary, FormatUnary and FormatFunction
 * each switch on an operator type and throw NotSupportedException for any type they do not list.
 * Like is routed through FormatLike, which accepts only a quoted string pattern. Every template is
 * filled through the shared Format helper.
 */
using System;
using System.Globalization;
using DevExpress.Data.Filtering;

namespace CYRETIX.Sequoia.Common
{
    /// <summary>
    /// Writes the operators of a DevExpress criteria in Dynamic LINQ syntax, for <see cref="CyretixCriteriaToWhereClauseHelper"/>;
    /// the operands come already formatted.
    /// </summary>
    public static class CyretixDynamicLinqFormatterHelper
    {
        public static string FormatBinary(BinaryOperatorType operatorType, string leftOperand, string rightOperand)
        {
            switch (operatorType)
            {
                // Each binary result is wrapped in parentheses so it keeps its grouping when
                // nested as an operand of another result; Equal over a and 1 gives (a == 1).
                case BinaryOperatorType.Equal: return Format("({0} == {1})", leftOperand, rightOperand);
                case BinaryOperatorType.NotEqual: return Format("({0} != {1})", leftOperand, rightOperand);
                case BinaryOperatorType.Greater: return Format("({0} > {1})", leftOperand, rightOperand);
                case BinaryOperatorType.Less: return Format("({0} < {1})", leftOperand, rightOperand);
                case BinaryOperatorType.LessOrEqual: return Format("({0} <= {1})", leftOperand, rightOperand);
                case BinaryOperatorType.GreaterOrEqual: return Format("({0} >= {1})", leftOperand, rightOperand);
                // Like has to read the pattern's text rather than fill a plain template, so it is
                // handed to FormatLike.
                case BinaryOperatorType.Like: return FormatLike(leftOperand, rightOperand);
                case BinaryOperatorType.BitwiseAnd: return Format("({0} & {1})", leftOperand, rightOperand);
                case BinaryOperatorType.BitwiseOr: return Format("({0} | {1})", leftOperand, rightOperand);
                case BinaryOperatorType.BitwiseXor: return Format("({0} ^ {1})", leftOperand, rightOperand);
                case BinaryOperatorType.Divide: return Format("({0} / {1})", leftOperand, rightOperand);
                case BinaryOperatorType.Modulo: return Format("({0} % {1})", leftOperand, rightOperand);
                case BinaryOperatorType.Multiply: return Format("({0} * {1})", leftOperand, rightOperand);
                case BinaryOperatorType.Plus: return Format("({0} + {1})", leftOperand, rightOperand);
                case BinaryOperatorType.Minus: return Format("({0} - {1})", leftOperand, rightOperand);
                // Any operator not listed above throws, with the enum name as the message.
                default: throw new NotSupportedException(operatorType.ToString());
            }
        }

        public static string FormatUnary(UnaryOperatorType operatorType, string operand)
        {
            switch (operatorType)
            {
                case UnaryOperatorType.Not: return Format("!({0})", operand);
                // IsNull as a unary operator becomes an equality test against null rather than a
                // function call.
                case UnaryOperatorType.IsNull: return Format("({0} == null)", operand);
                case UnaryOperatorType.Minus: return Format("-({0})", operand);
                case UnaryOperatorType.Plus: return Format("+({0})", operand);
                case UnaryOperatorType.BitwiseNot: return Format("~({0})", operand);
                default: throw new NotSupportedException(operatorType.ToString());
            }
        }

        public static string FormatFunction(FunctionOperatorType operatorType, params string[] operands)
        {
            switch (operatorType)
            {
                // The first operand appears twice, once for the null test and once as the call
                // target, so Name and "x" give (Name != null && Name.Contains("x")); the && stops
                // the call from running on null.
                case FunctionOperatorType.Contains: return Format("({0} != null && {0}.Contains({1}))", operands);
                case FunctionOperatorType.StartsWith: return Format("({0} != null && {0}.StartsWith({1}))", operands);
                case FunctionOperatorType.EndsWith: return Format("({0} != null && {0}.EndsWith({1}))", operands);
                case FunctionOperatorType.Upper: return Format("{0}.ToUpper()", operands);
                case FunctionOperatorType.Lower: return Format("{0}.ToLower()", operands);
                case FunctionOperatorType.Trim: return Format("{0}.Trim()", operands);
                case FunctionOperatorType.Len: return Format("{0}.Length", operands);
                case FunctionOperatorType.ToStr: return Format("{0}.ToString()", operands);
                case FunctionOperatorType.IsNullOrEmpty: return Format("String.IsNullOrEmpty({0})", operands);
                case FunctionOperatorType.IsNull:
                    // One operand gives a null test; two give a fallback, so a and 0 produce iif(a
                    // == null, 0, a).
                    return operands.Length == 1 ? Format("({0} == null)", operands) : Format("iif({0} == null, {1}, {0})", operands);
                case FunctionOperatorType.Iif: return Format("iif({0}, {1}, {2})", operands);
                case FunctionOperatorType.Substring:
                    // Two operands take the rest of the string from a start index; three add a
                    // length.
                    return operands.Length == 2 ? Format("{0}.Substring({1})", operands) : Format("{0}.Substring({1}, {2})", operands);
                default: throw new NotSupportedException(operatorType.ToString());
            }
        }

        /// <summary>DevExpress's Like (% any text, _ one character) as Contains/StartsWith/EndsWith or equality.</summary>
        private static string FormatLike(string leftOperand, string rightOperand)
        {
            // The pattern must be a quoted string literal at least two characters long; a field or
            // a parameter in its place throws.
            if (rightOperand.Length < 2 || rightOperand[0] != '"' || rightOperand[rightOperand.Length - 1] != '"')
            {
                throw new NotSupportedException("Like with a pattern that is not a string: " + rightOperand);
            }
            var pattern = rightOperand.Substring(1, rightOperand.Length - 2);
            var starts = pattern.StartsWith("%");
            // The length check stops a lone % from counting as both leading and trailing: "%" sets
            // only starts, text becomes empty, and the result is EndsWith("").
            var ends = pattern.EndsWith("%") && pattern.Length > 1;
            var text = pattern.Substring(starts ? 1 : 0, pattern.Length - (starts ? 1 : 0) - (ends ? 1 : 0));
            // Only a leading or trailing % is supported; a wildcard anywhere else, as in "a%b",
            // throws.
            if (text.Contains("%") || text.Contains("_"))
            {
                throw new NotSupportedException("Like with wildcards inside the pattern: " + rightOperand);
            }
            // Leading and trailing % give Contains, leading only gives EndsWith, trailing only
            // gives StartsWith; "ab%" becomes (x != null && x.StartsWith("ab")), and a pattern
            // with no wildcard becomes (x == "ab").
            var method = starts && ends ? "Contains" : starts ? "EndsWith" : ends ? "StartsWith" : null;
            return method == null
                ? Format("({0} == \"{1}\")", leftOperand, text)
                : Format("({0} != null && {0}.{1}(\"{2}\"))", leftOperand, method, text);
        }

        private static string Format(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
