using System;
using System.Threading;

namespace litbuild
{
    public static class AsynLoader
    {
        /// <summary>The loaders, run in the order they were added.</summary>
        public static Action LoadAction;

        public static void StartLoader()
        {
            Action actions = LoadAction;
            new Thread(() => actions?.Invoke()) { IsBackground = true }.Start();
        }
    }
}
