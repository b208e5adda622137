using System;

namespace Workflow.Log
{
    /// <summary>
    /// Writes debug lines to the console's error output, so they never mix with a program's result.
    /// </summary>
    public static class Logger
    {
        public static void Debug(string format, params object[] args)
        {
            Console.Error.WriteLine(format, args);
        }
    }
}
