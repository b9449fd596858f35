/*
 * Turns text into an int and returns the caller's default when parsing fails; e.g. null or "abc"
 * with 0 gives 0.
 */
namespace Custom
{
    /// <summary>
    /// 字符串转换
    /// </summary>
    public class StringHelper
    {
        /// <summary>
        /// 将字符串转换为整数，不能转换时返回默认值
        /// </summary>
        public static int StrToInt(string str, int defValue)
        {
            int result;
            return int.TryParse(str, out result) ? result : defValue;
        }
    }
}
