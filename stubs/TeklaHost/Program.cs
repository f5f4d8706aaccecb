// The host runner's command line (see README): plugin, drawing, property, form.
namespace TeklaHost
{
    using System;
    using System.Linq;

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: TeklaHost plugin|drawing MODEL DLL NAME [attr=value ...]\n" +
                                        "       TeklaHost property MODEL DLL NAME ID\n" +
                                        "       TeklaHost form MODEL DLL TYPE");
                return 2;
            }
            string model = args[1], dll = args[2], name = args[3];
            var rest = args.Skip(4).ToArray();
            Runner.Open(model);
            switch (args[0])
            {
                case "plugin":
                    Runner.RunPlugin(dll, name, rest);
                    Runner.Save();
                    return 0;
                case "drawing":
                    Runner.RunDrawingPlugin(dll, name, rest);
                    Runner.Save();
                    return 0;
                case "property":
                    Console.WriteLine(Runner.GetProperty(dll, name, int.Parse(rest[0])));
                    return 0;
                case "form":
                    Runner.OpenForm(dll, name);
                    Runner.Save();
                    return 0;
            }
            Console.Error.WriteLine("unknown command " + args[0]);
            return 2;
        }
    }
}
