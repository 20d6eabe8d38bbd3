// Stand-in for Microsoft.VisualBasic under Mono: the string, conversion and date members MeldaRa calls.
using System;

namespace Microsoft.VisualBasic
{
    public static class Strings
    {
        public static string LCase(string Value) => Value?.ToLower();
    }

    public static class DateAndTime
    {
        public static DateTime Now => DateTime.Now;
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Operators
    {
        // 字符串比较：null 视同空串；TextCompare 为真时不区分大小写
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            return string.Compare(Left ?? "", Right ?? "", TextCompare ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal);
        }
    }

    public static class Conversions
    {
        public static string ToString(int Value) => Value.ToString();
    }
}
