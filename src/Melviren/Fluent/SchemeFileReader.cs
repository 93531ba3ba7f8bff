/*
 * Reads Scheme-like text from a plain or gzip-compressed file one character at a time, using Peek
 * to decide and Read to consume. The constructor picks the stream: a plain file, an in-process
 * GZipStream, or the output of an external gunzip process. The protected helpers skip whitespace,
 * then read one item. Lists come back as LinkedList<object>, numbers as int or float, '#t' and
 * '#f' as bool, and strings and symbols as string. All helpers share one reader position, so a
 * subclass calls them in the order the file's grammar dictates. CloseStreams or the finaliser
 * releases the streams.
 */
using Melviren.UI;
using System;
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Fluent.Common;
using Melviren.Core.Locale;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Globalization;
using System.Diagnostics;

namespace Melviren.Fluent 
{
    internal class SchemeFileReader
    {
        private Stream stream;
        private StreamReader reader;
        private GZipStream gzipStream;

        // open a scheme file to read
        // supports .gz files
        protected SchemeFileReader(string fileName) 
        {
            System.IO.FileInfo f = new System.IO.FileInfo(fileName);
            if (!f.Exists)
                throw new System.ApplicationException("File " + fileName + " is not found");

            // Compressed files under 4 GiB (4 * 2^30 = 4294967296 bytes) are decompressed
            // in-process; larger ones are streamed through an external gunzip.
            if (fileName.EndsWith(".gz"))
            {
                long size = 4*(long)Math.Pow(2,30);
                if (f.Length < size)
                {
                    stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    gzipStream = new GZipStream(stream, CompressionMode.Decompress);
                    reader = new StreamReader(gzipStream);
                }
                else
                {
                    // use gunzip to stream the file                    
                    ProcessStartInfo info = new ProcessStartInfo(getGunzipExecutableName(), "-c \"" + fileName + "\"");
                    // Redirecting standard output requires UseShellExecute to be false.
                    info.UseShellExecute = false;
                    info.RedirectStandardOutput = true;
                    Process gunzipProcess = Process.Start(info);
                    stream = gunzipProcess.StandardOutput.BaseStream;
                    reader = new StreamReader(stream);
                }
            }
            else
            {
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // Passing true lets the reader detect the encoding from a byte-order mark.
                reader = new StreamReader(stream, true);
            }                
        }

        /// <summary>
        /// Closes in the order gzip, reader, then stream, and nulls each field, so a second call
        /// finds nothing left to close.
        /// </summary>
        public void CloseStreams()
        {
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

        ~SchemeFileReader()
        {
            CloseStreams();
        }

        protected bool _isEOF()
        {
            // Peek returns -1 at the end of the stream.
            return reader.Peek() < 0;
        }

        protected void _eatWhiteSpace()
        {
            while (!_isEOF() && Char.IsWhiteSpace((Char)reader.Peek()))
                reader.Read();
        }

        /// <summary>
        /// Nested parens are skipped recursively, and quoted strings are read whole so that parens
        /// inside them don't count. It stops before the unmatched ')', leaving it unread. Example:
        /// a (b ")") c) stops at the last paren.
        /// </summary>
        protected void _skipTillCloseParen()
        {
            while (!_isEOF())
            {
                Char c1 = (Char)reader.Peek();
                if (c1 == '"')
                    _readString();
                else if (c1 == '(')
                {
                    reader.Read();
                    _skipTillCloseParen();
                    // This consumes the ')' that the recursive call stopped in front of.
                    reader.Read();
                }
                else if (c1 == ')')
                {
                    break;
                }
                else
                    reader.Read();
            }
        }

        /// <summary>
        /// Same walk as _skipTillCloseParen, but it returns the text passed over. Strings come back
        /// without their surrounding quotes, because _readString drops them.
        /// </summary>
        protected string _readTillCloseParen()
        {
            StringBuilder sb = new StringBuilder();
	        while (!_isEOF())
	        {
		        Char c1 = (char)reader.Peek();
		        if (c1 == '"')
			        sb.Append(_readString());
		        else if (c1 == '(')
		        {
			        sb.Append((char)reader.Read());
			        sb.Append(_readTillCloseParen());
			        sb.Append((char)reader.Read());
		        }
		        else if (c1 == ')')
		        {
			        break;
		        }
		        else
			        sb.Append((char) reader.Read());
	        }
	        return sb.ToString();
        }


        /// <summary>
        /// Matching starts only at an 'E', so the pattern is expected to begin with 'E'. On a
        /// match, the loop has also consumed the single character after the pattern. On a mismatch,
        /// scanning resumes after the characters already read.
        /// </summary>
        protected void _skipTillPattern(string endStringPattern)
        {
            while(!_isEOF())
            {
                Char c1 = (Char)reader.Peek();
                if (c1 == 'E')
                {
                    c1 = (char) reader.Read();
                    bool isPatternMatched = true;
                    for (int i = 0; i < endStringPattern.Length; i++)
                    {
                        if (c1 == endStringPattern[i])
                            c1 = (char) reader.Read();
                        else
                        {
                            isPatternMatched = false;
                            break;
                        }
                    }
                    if (isPatternMatched)
                        break;
                }
                else
                    reader.Read(); 
            }
        }

	    /// <summary>
	    /// Dispatches on the first non-white character. A '-' or other non-digit start is read as a
	    /// symbol string, so "-1" comes back as the string "-1".
	    /// </summary>
	    protected object _readSchemeObject()
	    {
            object obj=null;
            _eatWhiteSpace();
            Char ch = (Char)reader.Peek();
            if (ch == '(')
                obj = _readList();
            else if (ch == '"')
                obj = _readString();
            else if (Char.IsDigit(ch))
                obj = _readNumber();
            else if (ch == '#')
            {
                reader.Read(); // read '#'
                ch = (Char)reader.Peek();
                // A '#(' vector is read as an ordinary list; any other '#' form is read as a
                // boolean.
                if (ch == '(')
                    obj = _readList();
                else
                    obj = _readBool();
            }
            else
                obj = _readSymbol();
		    return obj;
	    }
	
	    /// <summary>
	    /// A '.' is consumed and dropped, so a dotted pair (a . b) becomes the two-element list [a,
	    /// b]. That shape is the one cdr in FluentFileScanner expects.
	    /// </summary>
	    protected object _readList()
	    {
		    LinkedList<object> objectList = new LinkedList<object>();

		    _readOpenParen();
  
		    while (!_isEOF())
		    {
			    _eatWhiteSpace();
			    Char ch = (Char)reader.Peek();
			    if ( ch == ')')
				    break;
			    else if (ch == '.')
				    reader.Read();
			    else
				    objectList.AddLast(_readSchemeObject());
		    }
		    // Consumes the list's closing paren if it is there; at end of file the list is
		    // returned as read so far.
		    _readCloseParen();
		    return objectList;
	    }

	    protected bool  _readBool()
	    {
		    // Reads one character after '#'; only 't' gives true.
		    Char c1 = (Char)reader.Read();
		    return (c1 == 't');
	    }
	
	    /// <summary>
	    /// Collects characters up to a blank or paren. Example: "12" gives int 12, "1.5e3" gives a
	    /// float, "1.2.3" gives the string "1.2.3". A sign may follow the exponent, and a 'd'
	    /// exponent is read as 'e'.
	    /// </summary>
	    protected object  _readNumber() 
	    {
		    _eatWhiteSpace();
		
		    bool exponent = false;
		    bool decimalPt = false;
		    bool isString = false;
		    StringBuilder sb = new StringBuilder();

		    while (!_isEOF())
		    {
			    Char c1 = (Char)reader.Peek();
			    if (Char.IsDigit(c1))
			    {
			    }
			    else if (!decimalPt && c1 == '.')
				    decimalPt = true;
			    else if (!exponent && ((c1 == 'e') || (c1 == 'E') || (c1 == 'd') || (c1 == 'D')))
				    exponent = true;
			    else if (exponent && (c1 == '+' || c1 == '-') && "eEdD".IndexOf(sb[sb.Length - 1]) >= 0)
			    {
			    }
			    else if (Char.IsWhiteSpace( c1) || c1 == '(' || c1 == ')')
				    break;
			    else
				    isString = true;

			    sb.Append((Char)reader.Read());
		    }
            if (isString)
                return sb.ToString();
            else if (exponent || decimalPt)
                return Single.Parse(sb.ToString().Replace('d', 'e').Replace('D', 'E'), CultureInfo.InvariantCulture);
            else
                return Int32.Parse(sb.ToString(),  CultureInfo.InvariantCulture);
	    }
	
	    protected bool  _readOpenParen()
	    {
		    _eatWhiteSpace();
		    // Consumes nothing when the next character is not '(', so the caller can try another
		    // reading.
		    if (reader.Peek() == '(')
		    {
			    reader.Read();
			    return true;
		    }
		    else
			    return false; // not wrong if it reaches EOF
	    }
		
	    protected bool	_readCloseParen()
	    {
		    _eatWhiteSpace();
		    if (reader.Peek() == ')')
		    {
			    reader.Read();
			    return true;
		    }
		    else
			    return false; // not wrong if it reaches EOF
	    }

	    protected string  _readString()
	    {
		    StringBuilder sb = new StringBuilder();
		    _eatWhiteSpace();
		    // The first non-white character is consumed even when it is not a quote, and then an
		    // empty string is returned.
		    if (reader.Read() != '\"') //Read '"'
			    return "";
		
		    while (!_isEOF()) 
		    {
			    Char ch = (Char)reader.Read();
			    // Escapes are kept as written, so "a\"b" yields a\"b and an escaped quote does not
			    // end the string.
			    if (ch == '\\') // i.e slash
			    {
				    sb.Append(ch);
				    sb.Append((Char)reader.Read());
			    }
			    else if (ch == '\"')
				    break;
			    else
				    sb.Append(ch);
		    }
		    return sb.ToString();
	    }
	
	    protected string  _readSymbol()
	    {
		    _eatWhiteSpace();
		    StringBuilder sb = new StringBuilder();
		    while (!_isEOF()) 
		    {
			    Char ch = (Char)reader.Peek();
			    // Stops at whitespace or ')' but not at '(', and returns an empty string at end of
			    // file.
			    if (Char.IsWhiteSpace( ch) || ch == ')')
				    break;
			    else
				    sb.Append((Char)reader.Read());
		    }
		    return sb.ToString();
	    }

        /// <summary>
        /// Builds the gunzip path under FLUENT_WB_ROOT; 64-bit Windows takes win64, 32-bit ntx86.
        /// An unset variable or another OS leaves a null path for Path.Combine.
        /// </summary>
        internal string getGunzipExecutableName()
        {
            string fluentRoot = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");

            string platformBin;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                platformBin = System.IO.Path.Combine(fluentRoot, "ntbin");
                // Is64BitOperatingSystem checks the operating system, not the current process, so
                // a 32-bit process on 64-bit Windows still gets win64.
                if (Environment.Is64BitOperatingSystem)
                    platformBin = System.IO.Path.Combine(platformBin, "win64");
                else
                    platformBin = System.IO.Path.Combine(platformBin, "ntx86");
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
                platformBin = System.IO.Path.Combine(fluentRoot, "bin");
            else
                platformBin = null;

            return System.IO.Path.Combine(platformBin, "gunzip");
        }
    }
}
