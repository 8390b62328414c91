/*
 * Base that gives a data-contract type JSON round-tripping through JsonHelper: instances serialize
 * themselves, and the static members rebuild a TType from a string or a file.
 */
using System;
using System.Text;

namespace Mirage.Common.Json
{
    /// <summary>
    /// Json格式化接口抽象实现
    /// </summary>
    [Serializable]
    public abstract class JsonObject<TType> : IJsonObject where TType : class
    {
        // <summary>
        // 把对象信息生成Json串
        // </summary>
        public string ToJson()
        {
            // Serializes the runtime type, because JsonHelper.ToJson uses entity.GetType(), so
            // subclass members are included.
            return JsonHelper.ToJson(this);
        }

        // <summary>
        // 把对象信息生成Json文件
        // </summary>
        // <param name="path">文件路径</param>
        public void ToFile(string path)
        {
            ToFile(path, Encoding.UTF8);
        }

        // <summary>
        // 把对象信息生成Json文件
        // </summary>
        // <param name="path">文件路径</param>
        public void ToFile(string path, Encoding encoding)
        {
            JsonHelper.ToJsonFile(path, this, encoding);
        }

        // <summary>
        // 从一个Json串生成对象信息
        // </summary>
        public static TType FromJson(string json)
        {
            return JsonHelper.FromJson<TType>(json);
        }

        // <summary>
        // 从一个Json文件生成对象信息
        // </summary>
        public static TType FromFile(string path)
        {
            // Returns null when the file does not exist, and reads the file as UTF-8.
            return JsonHelper.FromJsonFile<TType>(path);
        }

        public sealed override string ToString()
        {
            // Sealed so that every subclass prints indented JSON, with the line break placed
            // before it.
            return JsonHelper.FormatJson(ToJson(), true);
        }
    }
}
