namespace App.Tasks
{
    internal static class NoOpRunner
    {
        internal static void Execute()
        {
        }
    }
}
