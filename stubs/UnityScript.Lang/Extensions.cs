// Stands in for UnityScript.Lang, the UnityScript runtime: the .length extension in its
// static-call form.
using System;

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(Array a) => a.Length;
    }
}
