// Stand-in for DevExpress.Data.Filtering (DevExpress data library): the criteria tree that CriteriaOperator.Parse builds from
// a filter string of DevExpress's criteria language, its visitor, and the formatting helpers of DevExpress.Data.Db and
// DevExpress.Xpo.DB.Helpers that criteria visitors call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering {
  public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }

  public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }

  public enum GroupOperatorType { And, Or }

  /// <summary>
  /// This enum holds only a subset of DevExpress's function kinds. Names such as GetYear or AddDays
  /// are missing here, so CriteriaParser rejects them as unknown functions, whereas DevExpress
  /// parses them.
  /// </summary>
  public enum FunctionOperatorType {
    None, Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, ToStr, Replace, CharIndex,
    StartsWith, EndsWith, Contains, Abs, Round, Now, Today, UtcNow
  }

  public interface ICriteriaVisitor {
    object Visit(BetweenOperator theOperator);
    object Visit(BinaryOperator theOperator);
    object Visit(UnaryOperator theOperator);
    object Visit(InOperator theOperator);
    object Visit(GroupOperator theOperator);
    object Visit(OperandValue theOperand);
    object Visit(FunctionOperator theOperator);
  }

  public partial class CriteriaOperator {
    /// <summary>Hands this node to the visitor's method for its kind.</summary>
    public virtual object Accept(ICriteriaVisitor visitor) { throw new NotSupportedException(GetType().Name + " is not visited by " + typeof(ICriteriaVisitor).Name); }

    internal static string Text(CriteriaOperator op) { return ReferenceEquals(op, null) ? "null" : op.ToString(); }
  }

  public class CriteriaOperatorCollection : List<CriteriaOperator> {
    public CriteriaOperatorCollection() { }
    public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> operands) : base(operands) { }
  }

  public class OperandValue : CriteriaOperator {
    public OperandValue(object value) : base(null) { Value = value; }
    public object Value { get; set; }
    public override object Accept(ICriteriaVisitor visitor) { return visitor.Visit(this); }

    public override string ToString() {
      if (Value == null) return "null";
      if (Value is string) return "'" + ((string)Value).Replace("'", "''") + "'";
      if (Value is DateTime) return "#" + ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
      if (Value is Guid) return "{" + Value + "}";
      if (Value is bool) return (bool)Value ? "True" : "False";
      return Convert.ToString(Value, CultureInfo.InvariantCulture);
    }
  }

  public class OperandProperty : CriteriaOperator {
    public OperandProperty(string propertyName) : base(null) { PropertyName = propertyName; }
    public string PropertyName { get; set; }
    public override string ToString() { return "[" + PropertyName + "]"; }
  }

  public class BinaryOperator : CriteriaOperator {
    public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType operatorType) : base(null) {
      LeftOperand = leftOperand;
      RightOperand = rightOperand;
      OperatorType = operatorType;
    }

    public CriteriaOperator LeftOperand { get; set; }
    public CriteriaOperator RightOperand { get; set; }
    public BinaryOperatorType OperatorType { get; set; }
    public override object Accept(ICriteriaVisitor visitor) { return visitor.Visit(this); }

    static readonly string[] Symbols = { "=", "<>", ">", "<", "<=", ">=", "Like", "&", "|", "^", "/", "%", "*", "+", "-" };
    public override string ToString() { return Text(LeftOperand) + " " + Symbols[(int)OperatorType] + " " + Text(RightOperand); }
  }

  public class UnaryOperator : CriteriaOperator {
    public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) : base(null) {
      OperatorType = operatorType;
      Operand = operand;
    }

    public UnaryOperatorType OperatorType { get; set; }
    public CriteriaOperator Operand { get; set; }
    public override object Accept(ICriteriaVisitor visitor) { return visitor.Visit(this); }

    public override string ToString() {
      switch (OperatorType) {
        case UnaryOperatorType.IsNull: return Text(Operand) + " Is Null";
        case UnaryOperatorType.Not: return "Not (" + Text(Operand) + ")";
        case UnaryOperatorType.BitwiseNot: return "~" + Text(Operand);
        case UnaryOperatorType.Minus: return "-" + Text(Operand);
        default: return "+" + Text(Operand);
      }
    }
  }

  public class GroupOperator : CriteriaOperator {
    public GroupOperator(GroupOperatorType operatorType, params CriteriaOperator[] operands) : base(null) {
      OperatorType = operatorType;
      Operands = new CriteriaOperatorCollection(operands);
    }

    public GroupOperatorType OperatorType { get; set; }
    public CriteriaOperatorCollection Operands { get; private set; }
    public override object Accept(ICriteriaVisitor visitor) { return visitor.Visit(this); }
    public override string ToString() { return "(" + string.Join(" " + OperatorType + " ", Operands.Select(Text)) + ")"; }
  }

  public class InOperator : CriteriaOperator {
    public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands) : base(null) {
      LeftOperand = leftOperand;
      Operands = new CriteriaOperatorCollection(operands);
    }

    public CriteriaOperator LeftOperand { get; set; }
    public CriteriaOperatorCollection Operands { get; private set; }
    public override object Accept(ICriteriaVisitor visitor) { return visitor.Visit(this); }
    public override string ToString() { return Text(LeftOperand) + " In (" + string.Join(", ", Operands.Select(Text)) + ")"; }
  }

  public class BetweenOperator : CriteriaOperator {
    public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression) : base(null) {
      TestExpression = testExpression;
      BeginExpression = beginExpression;
      EndExpression = endExpression;
    }

    public CriteriaOperator TestExpression { get; set; }
    public CriteriaOperator BeginExpression { get; set; }
    public CriteriaOperator EndExpression { get; set; }
    public override object Accept(ICriteriaVisitor visitor) { return visitor.Visit(this); }
    public override string ToString() { return Text(TestExpression) + " Between(" + Text(BeginExpression) + ", " + Text(EndExpression) + ")"; }
  }

  public class FunctionOperator : CriteriaOperator {
    public FunctionOperator(FunctionOperatorType operatorType, params CriteriaOperator[] operands) : base(null) {
      OperatorType = operatorType;
      Operands = new CriteriaOperatorCollection(operands);
    }

    public FunctionOperatorType OperatorType { get; set; }
    public CriteriaOperatorCollection Operands { get; private set; }
    public override object Accept(ICriteriaVisitor visitor) { return visitor.Visit(this); }
    public override string ToString() { return OperatorType + "(" + string.Join(", ", Operands.Select(Text)) + ")"; }
  }

  /// <summary>Thrown for a filter string that is not in the criteria language.</summary>
  [Serializable]
  public class CriteriaParserException : Exception {
    public CriteriaParserException(string message) : base(message) { }
  }

  /// <summary>
  /// Recursive-descent parser of the criteria language: Or/||, And/&amp;&amp;, Not/!, comparisons (= == &lt;&gt; != &lt; &gt; &lt;= &gt;= Like),
  /// In (...), Between (a, b), Is [Not] Null, + - * / %, [Property] or bare names, 'strings', #dates#, {guids}, numbers,
  /// True/False/Null, ? parameters and function calls.
  /// </summary>
  internal sealed class CriteriaParser {
    readonly string s;
    readonly object[] parameters;
    int pos, parameterIndex;

    CriteriaParser(string text, object[] parameters) { s = text; this.parameters = parameters ?? new object[0]; }

    public static CriteriaOperator Parse(string text, object[] parameters) {
      var parser = new CriteriaParser(text, parameters);
      var result = parser.ParseOr();
      parser.SkipSpaces();
      if (parser.pos < parser.s.Length) throw parser.Error("unexpected text");
      return result;
    }

    CriteriaParserException Error(string what) { return new CriteriaParserException(string.Format("Criteria '{0}': {1} at position {2}", s, what, pos)); }

    void SkipSpaces() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }

    bool Symbol(string symbol) {
      SkipSpaces();
      if (string.CompareOrdinal(s, pos, symbol, 0, symbol.Length) != 0) return false;
      pos += symbol.Length;
      return true;
    }

    bool Word(string word) {
      SkipSpaces();
      int end = pos + word.Length;
      if (end > s.Length || string.Compare(s, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
      if (end < s.Length && (char.IsLetterOrDigit(s[end]) || s[end] == '_')) return false;
      pos = end;
      return true;
    }

    void Expect(string symbol) { if (!Symbol(symbol)) throw Error("'" + symbol + "' expected"); }

    static CriteriaOperator Group(GroupOperatorType type, CriteriaOperator left, CriteriaOperator right) {
      var group = left as GroupOperator;
      if (!ReferenceEquals(group, null) && group.OperatorType == type) { group.Operands.Add(right); return group; }
      return new GroupOperator(type, left, right);
    }

    CriteriaOperator ParseOr() {
      var left = ParseAnd();
      while (Word("Or") || Symbol("||")) left = Group(GroupOperatorType.Or, left, ParseAnd());
      return left;
    }

    CriteriaOperator ParseAnd() {
      var left = ParseNot();
      while (Word("And") || Symbol("&&")) left = Group(GroupOperatorType.And, left, ParseNot());
      return left;
    }

    CriteriaOperator ParseNot() {
      SkipSpaces();
      bool bang = pos + 1 < s.Length && s[pos] == '!' && s[pos + 1] != '=';
      if (bang) pos++;
      if (bang || Word("Not")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
      return ParseComparison();
    }

    CriteriaOperator ParseComparison() {
      var left = ParseAdditive();
      if (Symbol("==") || Symbol("=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Equal);
      if (Symbol("<>") || Symbol("!=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.NotEqual);
      if (Symbol("<=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.LessOrEqual);
      if (Symbol(">=")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.GreaterOrEqual);
      if (Symbol("<")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Less);
      if (Symbol(">")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Greater);
      if (Word("Like")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
      if (Word("In")) {
        Expect("(");
        var operands = new List<CriteriaOperator>();
        if (!Symbol(")")) {
          do operands.Add(ParseAdditive()); while (Symbol(","));
          Expect(")");
        }
        return new InOperator(left, operands);
      }
      if (Word("Between")) {
        Expect("(");
        var begin = ParseAdditive();
        Expect(",");
        var end = ParseAdditive();
        Expect(")");
        return new BetweenOperator(left, begin, end);
      }
      if (Word("Is")) {
        bool not = Word("Not");
        if (!Word("Null")) throw Error("'Null' expected");
        CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
        return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
      }
      return left;
    }

    CriteriaOperator ParseAdditive() {
      var left = ParseMultiplicative();
      while (true) {
        if (Symbol("+")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
        else if (Symbol("-")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
        else return left;
      }
    }

    CriteriaOperator ParseMultiplicative() {
      var left = ParseUnary();
      while (true) {
        if (Symbol("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
        else if (Symbol("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
        else if (Symbol("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
        else return left;
      }
    }

    CriteriaOperator ParseUnary() {
      if (Symbol("-")) {
        var operand = ParseUnary();
        var value = operand as OperandValue;
        if (!ReferenceEquals(value, null) && value.Value is int) { value.Value = -(int)value.Value; return value; }
        if (!ReferenceEquals(value, null) && value.Value is long) { value.Value = -(long)value.Value; return value; }
        if (!ReferenceEquals(value, null) && value.Value is double) { value.Value = -(double)value.Value; return value; }
        if (!ReferenceEquals(value, null) && value.Value is decimal) { value.Value = -(decimal)value.Value; return value; }
        return new UnaryOperator(UnaryOperatorType.Minus, operand);
      }
      if (Symbol("+")) return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary());
      if (Symbol("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
      return ParsePrimary();
    }

    CriteriaOperator ParsePrimary() {
      SkipSpaces();
      if (pos >= s.Length) throw Error("operand expected");
      char c = s[pos];
      if (c == '(') {
        pos++;
        var inner = ParseOr();
        Expect(")");
        return inner;
      }
      if (c == '[') {
        int end = s.IndexOf(']', pos);
        if (end < 0) throw Error("']' expected");
        var name = s.Substring(pos + 1, end - pos - 1);
        pos = end + 1;
        return new OperandProperty(name);
      }
      if (c == '\'') return new OperandValue(ReadQuoted('\''));
      if (c == '#') {
        int end = s.IndexOf('#', pos + 1);
        if (end < 0) throw Error("'#' expected");
        var text = s.Substring(pos + 1, end - pos - 1);
        pos = end + 1;
        return new OperandValue(DateTime.Parse(text, CultureInfo.InvariantCulture));
      }
      if (c == '{') {
        int end = s.IndexOf('}', pos);
        if (end < 0) throw Error("'}' expected");
        var text = s.Substring(pos + 1, end - pos - 1);
        pos = end + 1;
        return new OperandValue(new Guid(text));
      }
      if (c == '?') {
        pos++;
        if (parameterIndex >= parameters.Length) throw Error("no value for parameter " + parameterIndex);
        return new OperandValue(parameters[parameterIndex++]);
      }
      if (char.IsDigit(c) || (c == '.' && pos + 1 < s.Length && char.IsDigit(s[pos + 1]))) return new OperandValue(ReadNumber());
      if (char.IsLetter(c) || c == '_') {
        int start = pos;
        while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_' || s[pos] == '.')) pos++;
        var name = s.Substring(start, pos - start);
        if (string.Equals(name, "True", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
        if (string.Equals(name, "False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
        if (string.Equals(name, "Null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
        if (Symbol("(")) {
          FunctionOperatorType function;
          if (!Enum.TryParse(name, true, out function) || function == FunctionOperatorType.None || function == FunctionOperatorType.Custom)
            throw Error("unknown function " + name);
          var operands = new List<CriteriaOperator>();
          if (!Symbol(")")) {
            do operands.Add(ParseOr()); while (Symbol(","));
            Expect(")");
          }
          return new FunctionOperator(function, operands.ToArray());
        }
        return new OperandProperty(name);
      }
      throw Error("unexpected '" + c + "'");
    }

    string ReadQuoted(char quote) {
      var text = new StringBuilder();
      pos++;
      while (true) {
        if (pos >= s.Length) throw Error("unterminated string");
        if (s[pos] == quote) {
          if (pos + 1 < s.Length && s[pos + 1] == quote) { text.Append(quote); pos += 2; continue; }
          pos++;
          return text.ToString();
        }
        text.Append(s[pos++]);
      }
    }

    object ReadNumber() {
      int start = pos;
      while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
      var text = s.Substring(start, pos - start);
      if (pos < s.Length && (s[pos] == 'm' || s[pos] == 'M')) { pos++; return decimal.Parse(text, CultureInfo.InvariantCulture); }
      if (text.Contains(".")) return double.Parse(text, CultureInfo.InvariantCulture);
      int i;
      if (int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out i)) return i;
      return long.Parse(text, CultureInfo.InvariantCulture);
    }
  }
}

namespace DevExpress.Data.Db {
  using DevExpress.Data.Filtering;

  /// <summary>SQL formatting shared by DevExpress's criteria-to-SQL formatters.</summary>
  public static class BaseFormatterHelper {
    public static string DefaultFormatUnary(UnaryOperatorType operatorType, string operand) {
      switch (operatorType) {
        case UnaryOperatorType.IsNull: return operand + " is null";
        case UnaryOperatorType.Not: return "not (" + operand + ")";
        case UnaryOperatorType.BitwiseNot: return "~(" + operand + ")";
        case UnaryOperatorType.Minus: return "-(" + operand + ")";
        default: return "+(" + operand + ")";
      }
    }
  }
}

namespace DevExpress.Xpo.DB.Helpers {
  /// <summary>Joins string lists (DevExpress XPO's helper).</summary>
  public static class StringListHelper {
    public static string DelimitedText(IEnumerable list, string delimiter) {
      return string.Join(delimiter, list.Cast<object>());
    }
  }
}

namespace DevExpress.Data.Filtering.Exceptions {
  /// <summary>Thrown when a property path of a criteria or binding names no property.</summary>
  public class InvalidPropertyPathException : Exception {
    public InvalidPropertyPathException(string message) : base(message) { }
  }
}
