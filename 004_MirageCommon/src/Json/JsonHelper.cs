using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;

namespace Mirage.Common.Json
{
    /// <summary>
    /// Each call builds a new DataContractJsonSerializer for the type involved.
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        ///     从一个Json串生成对象信息
        /// </summary>
        /// <param name="objectString">Json串</param>
        /// <typeparam name="TType">对象子类型</typeparam>
        /// <returns>对象</returns>
        public static TType FromJson<TType>(string objectString) where TType : class
        {
            return FromJson<TType>(objectString, Encoding.UTF8);
        }

        /// <summary>
        ///     从一个Json串生成对象信息
        /// </summary>
        /// <param name="objectString">Json串</param>
        /// <typeparam name="TType">对象子类型</typeparam>
        /// <returns>对象</returns>
        public static TType FromJson<TType>(string objectString, Encoding encoding) where TType : class
        {
            // Text is encoded with the given encoding before parsing. A null objectString throws
            // here.
            using (var ms = new MemoryStream(encoding.GetBytes(objectString)))
            {
                var dcj = new DataContractJsonSerializer(typeof(TType));

                return (TType)dcj.ReadObject(ms);
            }
        }

        /// <summary>
        ///     从一个对象信息生成Json串
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <returns>Json串</returns>
        public static string ToJson(object entity)
        {
            return ToJson(entity, Encoding.UTF8);
        }

        /// <summary>
        /// 把对象信息生成Json串
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <returns>Json串</returns>
        public static string ToJson(object entity, Encoding encoding)
        {
            using (var ms = new MemoryStream())
            {
                // Uses the runtime type, so members of derived classes are written. A null entity
                // throws here.
                var dcj = new DataContractJsonSerializer(entity.GetType());
                dcj.WriteObject(ms, entity);
                ms.Flush();
                // Rewind after writing so the reader starts at the first serialized byte.
                ms.Position = 0;

                // The serializer writes UTF-8, so the bytes are read back as UTF-8 whatever the
                // encoding. Disposing the reader also disposes the memory stream; the outer using
                // disposes it again, which MemoryStream allows.
                using (var sr = new StreamReader(ms, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        ///     从Json文件生成对象信息
        /// </summary>
        /// <typeparam name="TType">对象类型</typeparam>
        /// <param name="filePath">对象的Json文件路径</param>
        /// <returns>对象</returns>
        public static TType FromJsonFile<TType>(string filePath) where TType : class
        {
            return FromJsonFile<TType>(filePath, Encoding.UTF8);
        }

        /// <summary>
        ///     从Json文件生成对象信息
        /// </summary>
        /// <typeparam name="TType">对象类型</typeparam>
        /// <param name="filePath">对象的Json文件路径</param>
        /// <returns>对象</returns>
        public static TType FromJsonFile<TType>(string filePath, Encoding encoding) where TType : class
        {
            // A missing file yields null instead of an exception, so callers must check the
            // result.
            if (!File.Exists(filePath))
            {
                return default(TType);
            }

            using (var sr = new StreamReader(filePath, encoding))
            {
                var dcj = new DataContractJsonSerializer(typeof(TType));

                // The file text is decoded and then re-encoded with the same encoding before it is
                // parsed.
                using (var ms = new MemoryStream(encoding.GetBytes(sr.ReadToEnd())))
                {
                    return (TType)dcj.ReadObject(ms);
                }
            }
        }

        /// <summary>
        ///     把对象信息生成Json文件
        /// </summary>
        /// <param name="filePath">对象的Json文件路径</param>
        /// <param name="entity">对象实体</param>
        public static void ToJsonFile(string filePath, object entity)
        {
            ToJsonFile(filePath, entity, Encoding.UTF8);
        }

        /// <summary>
        ///     把对象信息生成Json文件
        /// </summary>
        /// <param name="filePath">对象的Json文件路径</param>
        /// <param name="entity">对象实体</param>
        public static void ToJsonFile(string filePath, object entity, Encoding encoding)
        {
            // Create missing parent directories first so the StreamWriter can open the file; a bare
            // file name is written in the current directory.
            var dirPath = Path.GetDirectoryName(filePath);
            if (!String.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            using (var ms = new MemoryStream())
            {
                var dcj = new DataContractJsonSerializer(entity.GetType());
                dcj.WriteObject(ms, entity);

                // Overwrites any existing file in the given encoding. UTF-8 is written without a
                // byte-order mark; another encoding writes its own, so FromFile reads it back.
                using (var sw = new StreamWriter(filePath, false, encoding is UTF8Encoding ? new UTF8Encoding() : encoding))
                {
                    ms.Flush();
                    // Rewind so the whole serialized output is copied.
                    ms.Position = 0;

                    using (var sr = new StreamReader(ms, Encoding.UTF8))
                    {
                        sw.Write(sr.ReadToEnd());
                    }
                }
            }
        }

        /// <summary>
        /// Formats a JSON string.
        /// </summary>
        /// <param name="unformatted">The string to format.</param>
        /// <param name="newLine">True to put the line break before the result, false to append it after.</param>
        /// <returns>The formatted JSON string, or <paramref name="unformatted" /> if formatting fails.</returns>
        public static string FormatJson(string unformatted, bool newLine = false)
        {
            // Example: {"a":[1,2]} becomes the lines {, "a":[, 1,, 2, ], }, indented two spaces
            // per nesting level.
            try
            {
                var indent = 0;

                // A character is in a quote from an opening '"' to its closing one; an escaped '"'
                // does not end the string.
                var inString = false;
                var escaped = false;
                var chars = unformatted.Select(ch =>
                {
                    if (ch == '"' && !escaped) inString = !inString;
                    escaped = !escaped && inString && ch == '\\';
                    return new { ch, inQuote = inString || ch == '"' };
                });

                // The queries are lazy. The ToArray below pulls each character through all three
                // Select steps before the next one, so the shared indent counter changes in text
                // order.
                var lineBreaks = chars.Select(b => new { b, lineBreak = !b.inQuote && b.ch == ',' ? b.ch + NEW_LINE + string.Join("", Enumerable.Repeat(INDENT, indent).ToArray()) : null });

                // The depth is raised before the padding is built, so the line after '{' or '[' is
                // indented one level deeper.
                var openChars = lineBreaks.Select(c => new { c, openChar = !c.b.inQuote && (c.b.ch == '{' || c.b.ch == '[') ? c.b.ch + NEW_LINE + string.Join("", Enumerable.Repeat(INDENT, ++indent).ToArray()) : c.b.ch.ToString() });

                // The depth is lowered first, so the closing bracket sits on its own line at the
                // outer level.
                var closeChars = openChars.Select(c => new { c, closeChar = !c.c.b.inQuote && (c.c.b.ch == '}' || c.c.b.ch == ']') ? NEW_LINE + string.Join("", Enumerable.Repeat(INDENT, --indent).ToArray()) + c.c.b.ch : c.c.b.ch.ToString() });

                var formattedString = string.Join("",
                    closeChars.Select(cc =>
                        cc.c.c.lineBreak ??  // add a line break after a comma
                            (cc.c.openChar.Length > 1 ?  // if there are 2 characters to add
                                cc.c.openChar : // add them
                                cc.closeChar
                            )
                        ).ToArray()
                    );

                return newLine ? NEW_LINE + formattedString : formattedString + NEW_LINE;
            }
            catch (Exception)
            {
                // Any failure, including a null input, returns the input unchanged.
                return unformatted;
            }
        }

        private static string INDENT = "  ";

        private static string NEW_LINE = Environment.NewLine;
    }
}
