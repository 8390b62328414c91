/*
 * ToJson returns the text; ToFile takes a destination path and returns nothing.
 */
namespace Mirage.Common.Json
{
    // <summary>
    // Json格式化接口
    // </summary>
    public interface IJsonObject
    {
        string ToJson();

        void ToFile(string path);
    }
}
