/*
 * Transliterates Cyrillic text to Latin letters one character at a time. Each character is looked
 * up in the Cyrillic alphabet string, ignoring case, and its position picks the Latin string at
 * the same index. Characters that are not found pass through unchanged.
 */
using System.Text;

namespace Tallaza.ArmSADIS.Core
{
    /// <summary>
    /// Транслитерация кириллицы латиницей (для логинов, создаваемых по названиям подрядчиков).
    /// </summary>
    public static class StringDecoder
    {
        private const string Cyrillic = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";

        /// <summary>
        /// Matches Cyrillic index for index, with 33 entries; the two signs map to empty strings,
        /// so they vanish from the output.
        /// </summary>
        private static readonly string[] Latin =
        {
            "a", "b", "v", "g", "d", "e", "e", "zh", "z", "i", "y", "k", "l", "m", "n", "o", "p",
            "r", "s", "t", "u", "f", "kh", "ts", "ch", "sh", "shch", "", "y", "", "e", "yu", "ya"
        };

        public static string ConvertToEng(string s)
        {
            var result = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                int index = Cyrillic.IndexOf(char.ToLowerInvariant(c));
                if (index < 0)
                    result.Append(c);
                else if (char.IsUpper(c) && Latin[index].Length > 0)
                    result.Append(char.ToUpperInvariant(Latin[index][0])).Append(Latin[index].Substring(1));
                else
                    result.Append(Latin[index]);
            }
            return result.ToString();
        }
    }
}
