using System;
using litbuild.Table;

namespace litbuild
{
    /// <summary>
    /// The factories the managers create their objects through; the program sets them at start.
    /// </summary>
    public static class Config
    {
        public static Func<IJob> GetIJob;
        public static Func<IGroup> GetIGroup;
        public static Func<IPost> GetIPost;
        public static Func<ICron> GetICron;
        public static Func<Stats> GetStats;
    }
}
