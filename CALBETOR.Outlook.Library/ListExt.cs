/*
 * Adds natural-order sorting to lists by calling the Windows comparison StrCmpLogicalW through
 * P/Invoke, so digit runs compare as numbers and "2" comes before "10". One overload sorts strings
 * directly, and the other sorts items by a string taken from each.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CALBETOR.Outlook.Library
{
    public static class ListExt
    {
        public static void SortNatural<T>(this List<T> self, Func<T, string> stringSelector)
        {
            self.Sort((lhs, rhs) => StrCmpLogicalW(stringSelector(lhs), stringSelector(rhs)));
        }

        public static void SortNatural(this List<string> self)
        {
            self.Sort(StrCmpLogicalW);
        }

        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        private static extern int StrCmpLogicalW(String lhs, String rhs);
    }
}
