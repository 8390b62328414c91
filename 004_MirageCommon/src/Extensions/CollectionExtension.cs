using System.Collections;
using System.Collections.Generic;

namespace Mirage.Common.Extensions
{
    public static class CollectionExtension
    {
        // <summary>
        // 判断集合（ICollection）是否为 null 或长度（Count）为 0。
        // </summary>
        // <param name="coll">要判断的集合。</param>
        // <returns>如果集合为 null 或长度（Count）为 0，则返回 true；否则返回 false。</returns>
        public static bool IsNullOrEmpty(this ICollection coll)
        {
            // Arrays and List<T> both implement ICollection, so one overload covers them, and null
            // is treated as empty.
            return coll == null || coll.Count == 0;
        }
    }
}
