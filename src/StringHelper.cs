/*
 * Static string helpers: Left and Right keep at most the given number of characters from either
 * end, Split is an extension taking one string separator, and GetBetween cuts out the text between
 * two ordinal markers.
 */
using System;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string text, int length)
        {
            // A length past the end gives the whole text, while a negative length makes Substring
            // throw.
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Right(string text, int length)
        {
            // Right("abcdef", 2) starts at index 4 and gives "ef".
            return text.Substring(Math.Max(0, text.Length - length));
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        /// <summary>The text between the first start and the end that follows it, or "" when either is missing.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            // The search for the end starts after the start marker, so GetBetween("a[x]b", "[",
            // "]") gives "x".
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }
}
