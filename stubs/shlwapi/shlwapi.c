/* Stand-in for Windows' shlwapi.dll: StrCmpLogicalW, the natural-order string compare that
 * ListExt calls through DllImport("shlwapi.dll"). Mono finds it as libshlwapi.so on
 * LD_LIBRARY_PATH. Runs of digits compare by numeric value ("2" before "10"), everything else
 * character by character without regard to case. Strings are UTF-16, as CharSet.Unicode sends. */
#include <stdint.h>

typedef uint16_t wchar16;

static int is_digit(wchar16 c) { return c >= '0' && c <= '9'; }

static wchar16 fold(wchar16 c) { return (c >= 'A' && c <= 'Z') ? (wchar16)(c - 'A' + 'a') : c; }

int StrCmpLogicalW(const wchar16 *a, const wchar16 *b)
{
    if (!a || !b) return a == b ? 0 : (a ? 1 : -1);
    while (*a && *b) {
        if (is_digit(*a) && is_digit(*b)) {
            const wchar16 *sa, *sb;
            long la, lb;
            while (*a == '0') a++;
            while (*b == '0') b++;
            sa = a; sb = b;
            while (is_digit(*a)) a++;
            while (is_digit(*b)) b++;
            la = a - sa; lb = b - sb;
            if (la != lb) return la < lb ? -1 : 1;
            for (; sa < a; sa++, sb++)
                if (*sa != *sb) return *sa < *sb ? -1 : 1;
            continue;
        }
        if (fold(*a) != fold(*b)) return fold(*a) < fold(*b) ? -1 : 1;
        a++; b++;
    }
    if (*a) return 1;
    if (*b) return -1;
    return 0;
}
