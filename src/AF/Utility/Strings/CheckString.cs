/*
 * Reports whether a string holds only ASCII digits; an empty string returns true.
 */
using System.Linq;

namespace AF.Utility.Strings
{
    public class CheckString
    {
        public static bool CheckIsNumber(string text)
        {
            return text.All(c => c >= '0' && c <= '9');
        }
    }
}
