using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using Melmedex.Fluent.Cortex;

namespace Melmedex.Fluent
{
    /// <summary>
    /// SchemeFileReader class helps in reading scheme format files.
    /// </summary>
    /// <remarks>
    /// The easiest way to read a scheme file is by deriving from
    /// this class and using the provided functions.
    /// </remarks>
    internal class SchemeFileReader : IDisposable
    {
        private Stream stream = null;
        private StreamReader reader = null;
        private GZipStream gzipStream = null;

        /// <summary>
        /// The constructor opens the 'fileName'
        /// </summary>
        /// <param name="fileName">name of the scheme file which could be gzipped</param>
        protected SchemeFileReader(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException("File " + fileName + " is not found");
            }

            if (fileName.EndsWith(".gz", StringComparison.Ordinal))
            {
                //gzip limitation
                long limit = 4L * (long)Math.Pow(2, 30);
                if (fileInfo.Length < limit)
                {
                    stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    gzipStream = new GZipStream(stream, CompressionMode.Decompress);
                    reader = new StreamReader(gzipStream);
                }
                else
                {
                    // gunzip -c writes the decompressed data to stdout, and the reader consumes it
                    // from there. The process handle is not kept, so only the output stream is
                    // closed later.
                    ProcessStartInfo psi = new ProcessStartInfo(getGunzipExecutableName(),
                                                                "-c \"" + fileName + "\"");
                    // Redirecting standard output requires UseShellExecute to be false.
                    psi.UseShellExecute = false;
                    psi.RedirectStandardOutput = true;
                    var p = Process.Start(psi);

                    stream = p.StandardOutput.BaseStream;
                    reader = new StreamReader(stream);
                }
            }
            else
            {
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // The true argument turns on byte-order-mark detection, so a plain file's encoding
                // follows its BOM.
                reader = new StreamReader(stream, true);
            }
        }

        public void Dispose()
        {
            CloseStreams();
            GC.SuppressFinalize(this);
        }

        public void CloseStreams()
        {
            // The close order runs from gzipStream to reader to stream, and each field is nulled.
            // A second call, such as Dispose after the constructor's CloseStreams, then does
            // nothing.
            if (gzipStream != null)
            {
                gzipStream.Close();
                gzipStream = null;
            }
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }

            if (stream != null)
            {
                stream.Close();
                stream = null;
            }
        }

        /// <summary>
        /// Returns whether the end of file has been reached.
        /// </summary>
        /// <returns>true if end of file reached</returns>
        protected bool _isEOF()
        {
            // This works through Peek, so it consumes nothing. Every read loop below checks it
            // before casting Peek to char, because -1 would otherwise become a bogus character.
            return (reader.Peek() < 0);
        }

        /// <summary>
        /// Reads chars until the next char is not whitespace.
        /// </summary>
        protected void _eatWhiteSpace()
        {
            while (!_isEOF() && Char.IsWhiteSpace((char)reader.Peek()))
                reader.Read();
        }

        /// <summary>
        /// Reads chars upto the first ')'
        /// </summary>
        protected void _skipTillCloseParen()
        {
            // Nested lists are skipped recursively and their matching ')' is consumed. Strings are
            // read whole so that a ')' inside quotes does not end the skip. The ')' that closes
            // the current level is left unread for the caller.
            while (!_isEOF())
            {
                char c = (char)reader.Peek();
                if (c == '\"')
                    _readString();
                else if (c == '(')
                {
                    reader.Read();
                    _skipTillCloseParen();
                    reader.Read();
                }
                else if (c == ')')
                    break;
                else
                    reader.Read();
            }
        }

        /// <summary>
        /// This works like _skipTillCloseParen but returns the skipped text. Nested parens are
        /// kept, and quoted strings are added without their surrounding quotes.
        /// </summary>
        protected string _readTillCloseParen()
        {
            var builder = new StringBuilder();

            while (!_isEOF())
            {
                char c = (char)reader.Peek();
                if (c == '\"')
                    builder.Append(_readString());
                else if (c == '(')
                {
                    builder.Append((char)reader.Read());
                    builder.Append(_readTillCloseParen());

                    builder.Append((char)reader.Read());
                }
                else if (c == ')')
                    break;
                else
                    builder.Append((char)reader.Read());
            }
            return builder.ToString();
        }

        /// <summary>
        /// Reads chars until the given pattern has been read.
        /// </summary>
        protected void _skipTillPattern(string endStringPattern)
        {
            // Matching only starts at 'E', so the pattern is expected to begin with 'E'. On a
            // match, one character past the pattern has also been consumed. On a mismatch, the
            // characters already read are dropped and scanning resumes after them.
            while (!_isEOF())
            {
                char c = (char)reader.Peek();
                if (c == 'E')
                {
                    c = (char)reader.Read();
                    bool patternMatch = true;
                    for (int i = 0; i < endStringPattern.Length; i++)
                    {
                        if (c == endStringPattern[i])
                        {
                            c = (char)reader.Read();
                        }
                        else
                        {
                            patternMatch = false;
                            break;
                        }
                    }
                    if (patternMatch == true) break;
                }
                else
                {
                    reader.Read();
                }
            }
        }

        /// <summary>
        /// Reads a scheme object : could be a list, number, bool or string.
        /// </summary>
        /// <returns>the object read after converting it to appropriate c# type.
        /// </returns>
        protected object _readSchemeObject()
        {
            object data = null;
            _eatWhiteSpace();
            // The first non-blank character picks the type. '(' gives a list, '"' a string, a
            // digit a number, "#(" a vector read as a list, '#' followed by anything else a bool,
            // and everything else a symbol. A leading '-' is not a digit, so a negative number
            // comes back as a symbol string.
            char c = (char)reader.Peek();
            if (c == '(')
                data = _readList();
            else if (c == '\"')
                data = _readString();
            else if (Char.IsDigit(c))
                data = _readNumber();
            else if (c == '#')
            {
                reader.Read();
                c = (char)reader.Peek();
                if (c == '(')
                    data = _readList();
                else
                    data = _readBool();
            }
            else
                data = _readSymbol();
            return data;
        }

        /// <summary>
        /// Reads a list and returns it.
        /// </summary>
        /// <returns>a LinkedList</returns>
        protected object _readList()
        {
            var list = new LinkedList<object>();
            _readOpenParen();
            while (!_isEOF())
            {
                _eatWhiteSpace();
                char c = (char)reader.Peek();
                if (c == ')')
                    break;
                else if (c == '.')
                    reader.Read();
                else
                    list.AddLast(_readSchemeObject());
            }
            _readCloseParen();
            return list;
        }

        /// <summary>
        /// Reads a string list and returns it.
        /// </summary>
        /// <returns>a List of strings</returns>
        protected object _readStringList()
        {
            var list = new List<string>();
            _readOpenParen();
            while (!_isEOF())
            {
                _eatWhiteSpace();
                char c = (char)reader.Peek();
                if (c == ')')
                    break;
                else if (c == '.')
                    reader.Read();
                else
                    list.Add((string)_readSchemeObject());
            }
            _readCloseParen();
            return list;
        }

        /// <summary>
        /// Reads a scheme list that is a collection of key value strings and
        /// returns a Dictionary with key value as its collections.
        /// </summary>
        /// <returns>a Dictionary of key value string</returns>
        protected object _readStringDictionary()
        {
            var list = new Dictionary<string, string>();
            _readOpenParen();
            while (!_isEOF())
            {
                _eatWhiteSpace();
                char c = (char)reader.Peek();
                if (c == ')')
                    break;
                else if (c == '.')
                    reader.Read();
                else
                {
                    // Each entry must be a list. The first element becomes the key and the last
                    // the value. Later duplicates overwrite earlier ones.
                    LinkedList<object> kv = (LinkedList<object>)_readSchemeObject();
                    list[kv.First.Value.ToString()] = kv.Last.Value.ToString();
                }
            }
            _readCloseParen();
            return list;
        }

        /// <summary>
        /// Reads a scheme list that is a collection of key value strings and
        /// returns a Dictionary with key value as its collections.
        /// </summary>
        /// <returns>a Dictionary of key value string</returns>
        protected object _readStringDictionary1()
        {
            var list = new Dictionary<string, string>();
            // parenCount counts the open parens: 1 inside the outer list, 2 inside an entry. This
            // reader walks raw characters instead of parsing scheme objects.
            int parenCount = 0;
            _readOpenParen();
            parenCount++;
            while (parenCount != 0 && !_isEOF())
            {
                _readOpenParen();
                parenCount++;

                // read upto space - key value
                StringBuilder keyString = new StringBuilder();
                StringBuilder valueString = new StringBuilder();
                // The key is the text up to the first space after the entry's '('. The space is
                // consumed and not stored.
                char c = (char)reader.Read();
                while (c != ' ' && !_isEOF())
                {
                    keyString.Append(c);
                    c = (char)reader.Read();
                }
                // find ')' close the list and open parenthesis count - value
                while (parenCount != 1 && !_isEOF())
                {
                    c = (char)reader.Read();
                    valueString.Append(c);
                    if (c == '(')
                        parenCount++;
                    if (c == ')')
                        parenCount--;
                }
                // For an entry "(k v)" the stored value is " (v))". The leading " (" is added
                // here, and the closing ")" comes from valueString.
                list[keyString.ToString()] = " (" + valueString.ToString() + ")";
                // After the last entry the outer ')' is consumed here, and parenCount drops to 0,
                // which ends the loop.
                if (_readCloseParen())
                {
                    parenCount--;
                }
            }
            return list;
        }

        /// <summary>
        /// Reads a scheme boolean from the stream.
        /// </summary>
        /// <returns>a bool</returns>
        protected bool _readBool()
        {
            // Only 't' is true. Any other character, including 'f', reads as false.
            char c = (char)reader.Read();
            if (c == 't')
                return true;
            else
                return false;
        }

        /// <summary>
        /// reads a fortran number of the form 12.3225d+2
        /// </summary>
        /// <returns>a long or a float, or the text read if it is not a number.</returns>
        protected object _readNumber()
        {
            _eatWhiteSpace();
            bool flag = false; // flag to remember whether e/d have seen or not.
            bool decimalPoint = false; // to remember whether '.' seen or not.
            bool stringFlag = false;
            StringBuilder strBuilder = new StringBuilder();
            while (!_isEOF())
            {
                char c = (char)reader.Peek();
                if (!Char.IsDigit(c))
                {
                    // A character is accepted into the number in these cases: a '-' at the very
                    // start, the first '.', the first e/E/d/D, or a '+' or '-' right after it.
                    // Whitespace or a paren ends the token. Any other character marks the token
                    // as text, and the raw text is returned.
                    if ((strBuilder.Length != 0 || c != '-') &&
                    !((!decimalPoint) && c == '.') &&
                        !(!flag && (c == 'e' || c == 'E' || c == 'd' || c == 'D')) &&
                        !(flag && (c == '+' || c == '-') &&
                          "eEdD".IndexOf(strBuilder[strBuilder.Length - 1]) >= 0))
                    {
                        if (char.IsWhiteSpace(c) ||
                            c == '(' || c == ')')
                            break;
                        else
                        {
                            stringFlag = true;
                        }
                    }
                }
                strBuilder.Append((char)reader.Read());
                if (c == '.')
                    decimalPoint = true;
                else if (c == 'd' || c == 'D')
                {
                    flag = true;
                }
                else if (c == 'e' || c == 'E')
                    flag = true;
                else
                    continue;
            }

            if (stringFlag)
            {
                return strBuilder.ToString();
            }
            else if (flag || decimalPoint)
            {
                // A 'd' exponent is not valid for float.Parse, so it is turned into 'e' first.
                return float.Parse(strBuilder.ToString().Replace('d', 'e').Replace('D', 'E'),
                                   CultureInfo.InvariantCulture);
            }
            else
                return long.Parse(strBuilder.ToString(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// reads a fortran real number of the form 12.3225d+2
        /// </summary>
        /// <returns>a double.</returns>
        protected object _readRealNumber()
        {
            _eatWhiteSpace();
            bool flag = false; // flag to remember whether e/d have seen or not.
            bool decimalPoint = false; // to remember whether '.' seen or not.
            StringBuilder strBuilder = new StringBuilder();
            while (!_isEOF())
            {
                char c = (char)reader.Peek();
                if (!Char.IsDigit(c))
                {
                    // Unlike _readNumber, any character other than whitespace or a paren is
                    // appended. That includes a '-' anywhere and letters, and double.Parse then
                    // decides what is valid.
                    if (!((!decimalPoint) && c == '.') &&
                        !(!flag && (c == 'e' || c == 'E' || c == 'd' || c == 'D')))
                    {
                        if (char.IsWhiteSpace(c) ||
                            c == '(' || c == ')')
                            break;
                    }
                }
                strBuilder.Append((char)reader.Read());
                if (c == '.')
                    decimalPoint = true;
                else if (c == 'd' || c == 'D')
                {
                    flag = true;
                }
                else if (c == 'e' || c == 'E')
                    flag = true;
                else
                    continue;
            }
            // The result is always a double. Empty or malformed text throws.
            return double.Parse(strBuilder.ToString().Replace('d', 'e').Replace('D', 'E'),
                                CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads an open parenthesis
        /// </summary>
        /// <returns>true if open paren is read, false otherwise</returns>
        protected bool _readOpenParen()
        {
            _eatWhiteSpace();
            // Leading whitespace is consumed even when no '(' follows. This lets callers probe for
            // an optional paren.
            if (reader.Peek() == '(')
            {
                reader.Read();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads a close parenthesis
        /// </summary>
        /// <returns>true if closed paren is read, false otherwise</returns>
        protected bool _readCloseParen()
        {
            _eatWhiteSpace();
            if (reader.Peek() == ')')
            {
                reader.Read();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads a double quoted string.
        /// </summary>
        /// <returns>The string read between pair of "s.</returns>
        protected string _readString()
        {
            StringBuilder sb = new StringBuilder();
            _eatWhiteSpace();
            // If the first non-blank character is not '"', it has already been consumed and "" is
            // returned.
            if ((ushort)reader.Read() != '\"')
                return "";
            while (!_isEOF())
            {
                char c = (char)reader.Read();
                // Escapes are kept in their raw form, as backslash plus the next character, so an
                // escaped quote does not end the string.
                if (c == '\\')
                {/* Remember in * read_string ( {"a\"a"} string ) is read not a, but should store \" for later */
                    sb.Append(c);
                    sb.Append((char)reader.Read());
                    continue;
                }
                if (c == '\"')
                    break;
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads a symbol upto a whitespace.
        /// </summary>
        /// <returns>The symbol read from the stream</returns>
        protected string _readSymbol()
        {
            StringBuilder sb = new StringBuilder();
            _eatWhiteSpace();
            while (!_isEOF())
            {
                char c = (char)reader.Peek();
                // The symbol stops before whitespace or ')'. A '(' does not stop it.
                if (Char.IsWhiteSpace(c) || c == ')')
                    break;
                sb.Append((char)reader.Read());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the preferred gunzip executable to be used.
        /// </summary>
        /// <returns>the path to gunzip executable</returns>
        internal static string getGunzipExecutableName()
        {
            // On Unix, gunzip is resolved from PATH. Elsewhere it comes from the installation's
            // inc directory.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return "gunzip";

            var fluentIncPath = CortexCommunicator.GetFluentIncPath(true);
            return Path.Combine(fluentIncPath, "gunzip");
        }
    }
}
