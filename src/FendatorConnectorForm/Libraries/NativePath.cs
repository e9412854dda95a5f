using System;
using System.IO;

namespace FendatorConnector
{
    public static class NativePath
    {
        // Puts the x86 folder beside the running program at the front of PATH, where Windows looks for the SDK's DLLs.
        public static void AddX86()
        {
            string x86 = Path.Combine(AppContext.BaseDirectory, "x86");
            Environment.SetEnvironmentVariable("PATH", x86 + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }
    }
}
