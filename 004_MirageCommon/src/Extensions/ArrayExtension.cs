using System;

namespace Mirage.Common.Extensions
{
    /// <summary>
    /// Null and zero-length arrays both count as empty.
    /// </summary>
    public static class ArrayExtension
    {
        // <summary>
        // 判断数组（Array）是否为 null 或长度为 0。
        // </summary>
        // <param name="array">要检测的数组。</param>
        // <returns>如果数组为 null 或长度（Length）为 0，则返回 true；否则返回 false。</returns>
        public static bool IsNullOrEmpty(this Array array)
        {
            // Callers need no separate null check before testing Length.
            return array == null || array.Length == 0;
        }
    }
}
