// Stand-in for the host CAD program: what the host would show (prompts, messages, macros, redraws) is printed and recorded.
namespace Tekla.Structures.Host
{
    using System;
    using System.Collections.Generic;

    public static class HostLog
    {
        /// <summary>Every line printed by the stand-in in this process, in order.</summary>
        public static readonly List<string> Lines = new List<string>();

        /// <summary>Prints and records one line: kind is e.g. "prompt", "message", "macro", "redraw".</summary>
        public static void Write(string kind, string text)
        {
            string line = "[" + kind + "] " + text;
            Lines.Add(line);
            Console.WriteLine(line);
        }
    }
}
