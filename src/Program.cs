using System;

namespace cyridor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            API.StartApp();
        }
    }
}
