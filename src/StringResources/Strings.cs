// A stand-in for the program's hidden string table, which is not recovered here: every id reads
// as "{id}", except the few ids whose value the code computes with, which get a working value
// that fits that use.
using System;

namespace StringResources
{
    internal static class Strings
    {
        public static string Get(int id)
        {
            switch (id)
            {
                case 0: return Environment.NewLine;
                case 622: return "yyyy-MM-dd HH:mm:ss";
                case 2274: return "yyyy-MM-dd 00:00:00";
                case 2316: return "yyyy-MM-dd 23:59:59";
                case 2630: return "0001-01-01";
                case 3162: return "yyyy-MM-dd";
                default: return "{" + id + "}";
            }
        }
    }
}
