// Stand-in for RennoRio.Business.Extensions: the extension methods its callers use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RennoRio.Business
{
    public static class Extensions
    {
        /// <summary>True when the value equals one of the values given.</summary>
        public static bool In<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }

        /// <summary>A stack of the same items, the other way up (the bottom one on top).</summary>
        public static System.Collections.Concurrent.ConcurrentStack<T> RealReverse<T>(this System.Collections.Concurrent.ConcurrentStack<T> stack)
        {
            return new System.Collections.Concurrent.ConcurrentStack<T>(stack);
        }

        /// <summary>True when one of the strings equals the value, ignoring case.</summary>
        public static bool ContainsInsensitive(this string[] values, string value)
        {
            return values.Any(v => string.Equals(v, value, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The letters and digits of the text, in order (for control names built from descriptions).</summary>
        public static string ToAlphanumeric(this string text)
        {
            return new string(text.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>Notes in grouping order (GlobalController.OrderedPrefixes; prefixes not in it last), keeping their order within a group.</summary>
        public static IEnumerable<NoteDetails> OrderByPrefix(this IEnumerable<NoteDetails> notes)
        {
            Dictionary<string, int> order = GlobalController.OrderedPrefixes ?? new Dictionary<string, int>();
            return notes.OrderBy(n => n.Prefix != null && order.ContainsKey(n.Prefix) ? order[n.Prefix] : int.MaxValue);
        }
    }
}
