// Stand-in for the host CAD program: the model file that replaces the host's model database.
namespace Tekla.Structures.Host
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The plain-text model file (one object a line, see README). Each side of the stand-in (model store,
    /// drawings, catalogs, picks...) takes the records of its own types when it first needs them, and
    /// registers a saver that writes its current state back before the file is saved.
    /// </summary>
    public class ModelFile
    {
        /// <summary>The environment variable through which a program started from its own Main finds its model file.</summary>
        public const string EnvironmentVariable = "TEKLA_MODEL_FILE";

        private static ModelFile current;

        public string Path;
        public readonly List<HostRecord> Records = new List<HostRecord>();
        public readonly List<Action<ModelFile>> Savers = new List<Action<ModelFile>>();
        /// <summary>Objects each side keeps while the file is open, by the side's name.</summary>
        public readonly Dictionary<string, object> Sides = new Dictionary<string, object>();

        /// <summary>The open model file: the one set by the runner, else the one the environment variable names, else an empty model.</summary>
        public static ModelFile Current
        {
            get
            {
                if (current == null)
                {
                    string p = Environment.GetEnvironmentVariable(EnvironmentVariable);
                    current = !string.IsNullOrEmpty(p) && File.Exists(p) ? Load(p) : new ModelFile();
                }
                return current;
            }
            set { current = value; }
        }

        public static ModelFile Load(string path)
        {
            var file = new ModelFile { Path = System.IO.Path.GetFullPath(path) };
            foreach (var line in File.ReadAllLines(path))
            {
                if (line.TrimStart().StartsWith("#")) continue;
                var rec = HostRecord.Parse(line);
                if (rec != null) file.Records.Add(rec);
            }
            return file;
        }

        /// <summary>Opens a model file as the current one.</summary>
        public static ModelFile Open(string path) { return current = Load(path); }

        public IEnumerable<HostRecord> OfType(params string[] types) { return Records.Where(r => types.Contains(r.Type)).ToList(); }

        /// <summary>Removes the records of the given types and puts the given ones in their place (a side's saver calls it).</summary>
        public void Replace(IEnumerable<string> types, IEnumerable<HostRecord> records)
        {
            var set = new HashSet<string>(types);
            Records.RemoveAll(r => set.Contains(r.Type));
            Records.AddRange(records);
        }

        /// <summary>The side object kept under name, made once by create (a tool's worker thread may ask at the same time as its window).</summary>
        public T Side<T>(string name, Func<ModelFile, T> create) where T : class
        {
            lock (Sides)
            {
                object o;
                if (!Sides.TryGetValue(name, out o)) { o = create(this); Sides[name] = o; }
                return (T)o;
            }
        }

        public void Save() { Save(Path); }

        public void Save(string path)
        {
            foreach (var s in Savers.ToList()) s(this);
            if (path == null) return;
            File.WriteAllLines(path, Records.Select(r => r.ToString()));
        }
    }
}
