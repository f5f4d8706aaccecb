using System;
using System.Collections.Generic;

namespace ZendaTix
{
    /// <summary>
    /// The program's command line as switches (-s, -u, -t, -c, -xxx, -uwin) and switches with a value (-log file,
    /// -runDir folder). Switches are matched without regard to case, since the elevated restart passes them in lower
    /// case. (Written for this build: the class was missing.)
    /// </summary>
    public class CommandLineArgsParser
    {
        private readonly List<string> _args;

        public CommandLineArgsParser(string[] args)
        {
            _args = new List<string>(args ?? new string[0]);
        }

        /// <summary>
        /// True when the switch is on the command line.
        /// </summary>
        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        /// <summary>
        /// The argument after the switch, or null when the switch is absent or followed by another switch.
        /// </summary>
        public string this[string name]
        {
            get
            {
                int index = IndexOf(name);
                if (index < 0 || index + 1 >= _args.Count || _args[index + 1].StartsWith("-"))
                {
                    return null;
                }
                return _args[index + 1];
            }
        }

        private int IndexOf(string name)
        {
            return _args.FindIndex(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
