// Stand-in for the flow solver's scheme reader and printer: reads the expressions the add-in
// sends and the solver's own text files, and writes data back as scheme text. Not the real
// solver's interpreter.
//
// Data: strings, long and double numbers, bool (#t/#f), Symbol, proper lists as List<object>,
// and Pair for a dotted pair whose tail is not a list. 'x reads as (quote x).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melmedex.Fluent.Solver.Process
{
    internal sealed class Symbol
    {
        private static readonly Dictionary<string, Symbol> Table = new Dictionary<string, Symbol>();

        private Symbol(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static Symbol Intern(string name)
        {
            lock (Table)
            {
                Symbol symbol;
                if (!Table.TryGetValue(name, out symbol))
                {
                    symbol = new Symbol(name);
                    Table.Add(name, symbol);
                }
                return symbol;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    internal sealed class Pair
    {
        public Pair(object car, object cdr)
        {
            Car = car;
            Cdr = cdr;
        }

        public object Car { get; }
        public object Cdr { get; }
    }

    /// <summary>A scheme expression that cannot be read or carried out.</summary>
    internal sealed class SchemeException : Exception
    {
        public SchemeException(string message) : base(message)
        {
        }
    }

    internal sealed class SchemeReader
    {
        private readonly string _text;
        private int _position;

        public SchemeReader(string text)
        {
            _text = text ?? string.Empty;
        }

        /// <summary>Skips blanks and ; comments; true when nothing is left.</summary>
        public bool AtEnd
        {
            get
            {
                SkipBlank();
                return _position >= _text.Length;
            }
        }

        /// <summary>The next character after blanks, or '\0' at the end.</summary>
        public char Peek()
        {
            return AtEnd ? '\0' : _text[_position];
        }

        /// <summary>Reads the rest of the current line (a menu command); a quoted text may span lines.</summary>
        public string ReadLine()
        {
            SkipBlank();
            int start = _position;
            bool quoted = false;
            while (_position < _text.Length && (quoted || _text[_position] != '\n'))
            {
                char c = _text[_position++];
                if (c == '\\' && quoted && _position < _text.Length)
                {
                    _position++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
            }
            return _text.Substring(start, _position - start).Trim();
        }

        /// <summary>True when the next item is an expression rather than a menu command line.</summary>
        public bool AtExpression
        {
            get
            {
                char c = Peek();
                return c == '(' || c == '\'' || c == '"' || c == '#';
            }
        }

        /// <summary>Reads the next item, an expression or a menu command line, as it is written.</summary>
        public string ReadItemText()
        {
            if (!AtExpression)
            {
                return ReadLine();
            }
            int start = _position;
            Read();
            return _text.Substring(start, _position - start);
        }

        public object Read()
        {
            if (AtEnd)
            {
                throw new SchemeException("unexpected end of expression");
            }
            char c = _text[_position];
            if (c == '(')
            {
                _position++;
                return ReadListTail();
            }
            if (c == ')')
            {
                _position++;
                throw new SchemeException("unexpected ')'");
            }
            if (c == '\'')
            {
                _position++;
                return new List<object> { Symbol.Intern("quote"), Read() };
            }
            if (c == '"')
            {
                return ReadString();
            }
            // A #( vector is read as a plain list here, unlike standard Scheme, which reads it as
            // a vector.
            if (c == '#' && _position + 1 < _text.Length && _text[_position + 1] == '(')
            {
                _position += 2;
                return ReadListTail();
            }
            return ParseAtom(ReadToken());
        }

        private object ReadListTail()
        {
            var items = new List<object>();
            while (true)
            {
                if (AtEnd)
                {
                    throw new SchemeException("missing ')'");
                }
                char c = _text[_position];
                if (c == ')')
                {
                    _position++;
                    return items;
                }
                if (c == '.' && _position + 1 < _text.Length && IsDelimiter(_text[_position + 1]) && items.Count > 0)
                {
                    _position++;
                    object tail = Read();
                    if (AtEnd || _text[_position] != ')')
                    {
                        throw new SchemeException("bad dotted pair");
                    }
                    _position++;
                    var list = tail as List<object>;
                    if (list != null)
                    {
                        items.AddRange(list);
                        return items;
                    }
                    object result = tail;
                    for (int i = items.Count - 1; i >= 0; i--)
                    {
                        result = new Pair(items[i], result);
                    }
                    return result;
                }
                items.Add(Read());
            }
        }

        private string ReadString()
        {
            var builder = new StringBuilder();
            _position++;
            while (_position < _text.Length)
            {
                char c = _text[_position++];
                if (c == '"')
                {
                    return builder.ToString();
                }
                // \" and \\ are escapes; any other backslash stays, so Windows paths read as written.
                if (c == '\\' && _position < _text.Length && (_text[_position] == '"' || _text[_position] == '\\'))
                {
                    c = _text[_position++];
                }
                builder.Append(c);
            }
            throw new SchemeException("missing '\"'");
        }

        private string ReadToken()
        {
            int start = _position;
            while (_position < _text.Length && !IsDelimiter(_text[_position]))
            {
                _position++;
            }
            return _text.Substring(start, _position - start);
        }

        private static bool IsDelimiter(char c)
        {
            return char.IsWhiteSpace(c) || c == '(' || c == ')' || c == '"' || c == ';' || c == '\'';
        }

        private static object ParseAtom(string token)
        {
            if (token == "#t")
            {
                return true;
            }
            if (token == "#f")
            {
                return false;
            }
            long integer;
            if (long.TryParse(token, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
            {
                return integer;
            }
            double real;
            if (token.Any(char.IsDigit) &&
                double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
            {
                return real;
            }
            return Symbol.Intern(token);
        }

        private void SkipBlank()
        {
            while (_position < _text.Length)
            {
                char c = _text[_position];
                if (char.IsWhiteSpace(c))
                {
                    _position++;
                }
                else if (c == ';')
                {
                    while (_position < _text.Length && _text[_position] != '\n')
                    {
                        _position++;
                    }
                }
                else
                {
                    break;
                }
            }
        }
    }

    internal static class SchemeText
    {
        /// <summary>Escapes a text for use between double quotes.</summary>
        public static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        public static string Write(object datum)
        {
            var builder = new StringBuilder();
            Write(builder, datum);
            return builder.ToString();
        }

        public static string Number(double value)
        {
            string text = value.ToString("R", CultureInfo.InvariantCulture);
            return text.IndexOfAny(new[] { '.', 'E', 'e', 'N', 'I' }) < 0 ? text + ".0" : text;
        }

        private static void Write(StringBuilder builder, object datum)
        {
            if (datum == null)
            {
                builder.Append("()");
            }
            else if (datum is string)
            {
                builder.Append('"').Append(Escape((string)datum)).Append('"');
            }
            else if (datum is bool)
            {
                builder.Append((bool)datum ? "#t" : "#f");
            }
            else if (datum is double)
            {
                builder.Append(Number((double)datum));
            }
            else if (datum is long || datum is int)
            {
                builder.Append(Convert.ToInt64(datum, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            else if (datum is Pair)
            {
                var pair = (Pair)datum;
                builder.Append('(');
                Write(builder, pair.Car);
                builder.Append(" . ");
                Write(builder, pair.Cdr);
                builder.Append(')');
            }
            else if (datum is List<object>)
            {
                builder.Append('(');
                bool first = true;
                foreach (var item in (List<object>)datum)
                {
                    if (!first)
                    {
                        builder.Append(' ');
                    }
                    Write(builder, item);
                    first = false;
                }
                builder.Append(')');
            }
            else
            {
                builder.Append(datum);
            }
        }
    }
}
