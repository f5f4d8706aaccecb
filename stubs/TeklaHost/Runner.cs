// The host runner's public steps: what the host does to run a part's plugin, drawing plugin, custom property or dialog.
namespace TeklaHost
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.Composition.Hosting;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using Tekla.Structures;
    using Tekla.Structures.CustomPropertyPlugin;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;
    using Tekla.Structures.Plugins;

    public static class Runner
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Opens the model file as the current one; a program started later from this process finds it through the environment variable.</summary>
        public static ModelFile Open(string modelPath)
        {
            var file = ModelFile.Open(modelPath);
            Environment.SetEnvironmentVariable(ModelFile.EnvironmentVariable, file.Path);
            ModelStore.ComponentRun = RunComponent;
            return file;
        }

        /// <summary>
        /// What the host does when a part inserts or modifies a component: the plugin of that name, if a loaded assembly
        /// has it, is run on the component's input and `ATTR:` values; what it inserts belongs to the component.
        /// </summary>
        public static void RunComponent(HostRecord component)
        {
            var name = component["Name"];
            var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(TypesOf)
                .FirstOrDefault(t => typeof(PluginBase).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(PluginAttribute), false).Cast<PluginAttribute>().Any(a => a.Name == name));
            if (type == null) return;
            var attrs = component.Values.Where(kv => kv.Key.StartsWith("ATTR:")).ToDictionary(kv => kv.Key.Substring(5), kv => kv.Value);
            var plugin = (PluginBase)CreatePlugin(type, attrs, false);
            var input = new List<PluginBase.InputDefinition>();
            foreach (var item in (component["Input"] ?? "").Split('|'))
            {
                int c = item.IndexOf(':');
                if (c < 0) continue;
                string kind = item.Substring(0, c), v = item.Substring(c + 1);
                if (kind == "object" || kind == "objects") input.AddRange(ModelStore.Ids(v).Select(id => new PluginBase.InputDefinition(new Identifier(id))));
                else if (kind == "point") input.Add(new PluginBase.InputDefinition(HostRecord.ParsePoint(v)));
                else input.Add(new PluginBase.InputDefinition(new ArrayList(v.Split(';').Where(x => x.Trim().Length > 0).Select(HostRecord.ParsePoint).ToList())));
            }
            var store = ModelStore.Current;
            int owner = store.Owner;
            store.Owner = ModelStore.IdOf(component);
            try { plugin.Run(input); }
            finally { store.Owner = owner; }
        }

        /// <summary>Runs the savers and writes the model file back.</summary>
        public static void Save() { ModelFile.Current.Save(); }

        static readonly List<string> PartFolders = new List<string>();

        /// <summary>Loads a part; what it needs is found beside it, as the host finds a plugin's or tool's dependencies.</summary>
        public static Assembly Load(string dllPath)
        {
            var path = Path.GetFullPath(dllPath);
            lock (PartFolders)
            {
                if (PartFolders.Count == 0) AppDomain.CurrentDomain.AssemblyResolve += FromPartFolders;
                if (!PartFolders.Contains(Path.GetDirectoryName(path))) PartFolders.Add(Path.GetDirectoryName(path));
            }
            return Assembly.LoadFrom(path);
        }

        static Assembly FromPartFolders(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name).Name;
            var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
            if (loaded != null) return loaded;
            lock (PartFolders)
                foreach (var folder in PartFolders)
                    foreach (var file in new[] { name + ".dll", name + ".exe" }.Select(f => Path.Combine(folder, f)))
                        if (File.Exists(file)) return Assembly.LoadFrom(file);
            return null;
        }

        static IEnumerable<Type> TypesOf(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>The class marked [Plugin(name)].</summary>
        public static Type FindPlugin(Assembly asm, string name)
        {
            var type = TypesOf(asm).FirstOrDefault(t => t.GetCustomAttributes(typeof(PluginAttribute), false).Cast<PluginAttribute>().Any(a => a.Name == name));
            if (type == null) throw new ArgumentException("no [Plugin(\"" + name + "\")] in " + asm.GetName().Name);
            return type;
        }

        /// <summary>attr=value pairs as a dictionary.</summary>
        public static Dictionary<string, string> Pairs(IEnumerable<string> pairs)
        {
            var d = new Dictionary<string, string>();
            foreach (var p in pairs ?? new string[0])
            {
                int eq = p.IndexOf('=');
                if (eq > 0) d[p.Substring(0, eq)] = p.Substring(eq + 1);
            }
            return d;
        }

        /// <summary>
        /// The plugin's data class with every [StructuresField("attr")] bound from the dialog's stored values
        /// (PluginAttributes.Values, unless dialogValues is false) and then the given pairs; an unset field keeps the host's empty value:
        /// int.MinValue for int and double, "" for string.
        /// </summary>
        public static object BuildData(Type dataType, IDictionary<string, string> pairs, bool dialogValues = true)
        {
            var values = dialogValues ? new Dictionary<string, string>(PluginAttributes.Values) : new Dictionary<string, string>();
            foreach (var kv in pairs ?? new Dictionary<string, string>()) values[kv.Key] = kv.Value;
            var data = Activator.CreateInstance(dataType, true);
            foreach (var m in dataType.GetMembers(All))
            {
                var attr = (StructuresFieldAttribute)m.GetCustomAttributes(typeof(StructuresFieldAttribute), true).FirstOrDefault();
                var f = m as FieldInfo;
                var p = m as PropertyInfo;
                if (attr == null || (f == null && p == null)) continue;
                var type = f != null ? f.FieldType : p.PropertyType;
                string text;
                values.TryGetValue(attr.AttributeName, out text);
                object v;
                if (type == typeof(int)) { int i; v = text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : int.MinValue; }
                else if (type == typeof(double)) { double x; v = text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out x) ? x : (double)int.MinValue; }
                else v = text ?? "";
                if (f != null) f.SetValue(data, v); else p.SetValue(data, v, null);
            }
            return data;
        }

        /// <summary>Constructs the plugin class, handing its constructor the data class built from the values.</summary>
        public static object CreatePlugin(Type pluginType, IDictionary<string, string> pairs, bool dialogValues = true)
        {
            var ctor = pluginType.GetConstructors(All).OrderByDescending(c => c.GetParameters().Length).First();
            var args = ctor.GetParameters().Select(a => BuildData(a.ParameterType, pairs, dialogValues)).ToArray();
            return ctor.Invoke(args);
        }

        /// <summary>
        /// `plugin`: builds the data, constructs the plugin, runs DefineInput then Run (a connection gets its primary,
        /// secondaries and positions from the picks), commits and prints what was inserted, modified and deleted.
        /// Returns Run's result; false when the input is empty (the host then makes no plugin).
        /// </summary>
        public static bool RunPlugin(string dll, string name, params string[] attrs) { return RunGuarded(dll, name, null, attrs); }

        /// <summary>`drawing`: the same for a drawing plugin (its input is picked in the active drawing); prints the drawing objects made too.</summary>
        public static bool RunDrawingPlugin(string dll, string name, params string[] attrs) { return RunGuarded(dll, name, null, attrs); }

        /// <summary>
        /// The same run behind the licence check: instead of Run, the plugin's method that holds the work Run does on
        /// permission (given the input when it takes one). A null method runs Run.
        /// </summary>
        public static bool RunGuarded(string dll, string name, string method, params string[] attrs)
        {
            var plugin = CreatePlugin(FindPlugin(Load(dll), name), Pairs(attrs));
            object result = false;
            ICollection input = null;
            var cb = plugin as ConnectionBase;
            if (plugin is PluginBase) input = ((PluginBase)plugin).DefineInput();
            else if (plugin is DrawingPluginBase) input = ((DrawingPluginBase)plugin).DefineInput();
            if (cb != null ? !PickConnectionInput(cb) : input == null || input.Count == 0)
            {
                HostLog.Write("message", "no input: the plugin is not created");
                plugin = null;
            }
            // the host runs a created plugin on an instance of its own, built from the same values (RunGuardedOnNewInstance)
            if (plugin != null && newInstance) plugin = CreatePlugin(plugin.GetType(), Pairs(attrs));
            if (plugin != null)
            {
                var m = plugin.GetType().GetMethod(method ?? "Run", All);
                try { result = m.Invoke(plugin, m.GetParameters().Length == 0 ? new object[0] : new object[] { input }); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
            Commit();
            return result as bool? ?? plugin != null;
        }

        [ThreadStatic] static bool newInstance;

        /// <summary>
        /// RunGuarded with Run (or the method) called on a new instance of the plugin built from the same values, not on the
        /// one DefineInput ran on, as the host does when it creates the plugin: for a plugin that tells the two apart.
        /// </summary>
        public static bool RunGuardedOnNewInstance(string dll, string name, string method, params string[] attrs)
        {
            newInstance = true;
            try { return RunGuarded(dll, name, method, attrs); }
            finally { newInstance = false; }
        }

        /// <summary>A connection's input as the host asks for it: the primary part, then its secondaries (by SecondaryType), then a detail's position.</summary>
        static bool PickConnectionInput(ConnectionBase cb)
        {
            var first = Picks.Next("Pick primary part");
            if (first == null || !first.Has("object")) return false;
            cb.Primary = new Identifier(first.GetInt("object", 0));
            var type = (SecondaryTypeAttribute)cb.GetType().GetCustomAttributes(typeof(SecondaryTypeAttribute), true).FirstOrDefault();
            var kind = type == null ? ConnectionBase.SecondaryType.SECONDARYTYPE_ONE : type.Type;
            int want = kind == ConnectionBase.SecondaryType.SECONDARYTYPE_ZERO ? 0 : kind == ConnectionBase.SecondaryType.SECONDARYTYPE_ONE ? 1
                     : kind == ConnectionBase.SecondaryType.SECONDARYTYPE_TWO ? 2 : int.MaxValue;
            while (cb.Secondaries.Count < want && Picks.Any)
            {
                var rec = Picks.Next("Pick secondary parts");
                var ids = ModelStore.Ids(rec["objects"] ?? rec["object"]);
                if (ids.Count == 0) break;
                cb.Secondaries.AddRange(ids.Select(id => new Identifier(id)));
            }
            if (want == 0)
            {
                var rec = Picks.Next("Pick position");
                if (rec != null && rec.Has("point")) cb.Positions.Add(rec.GetPoint("point"));
            }
            return true;
        }

        /// <summary>Commits the model and prints what the run inserted, modified and deleted in the model and its drawings (one line each, returned too).</summary>
        public static List<string> Commit()
        {
            var lines = new List<string>();
            if (ModelFile.Current.Sides.ContainsKey("model"))
            {
                new Tekla.Structures.Model.Model().CommitChanges();
                lines.AddRange(ModelStore.Current.Changes());
            }
            if (ModelFile.Current.Sides.ContainsKey("drawing")) lines.AddRange(DrawingStore.Current.Changes());
            foreach (var line in lines) Console.WriteLine(line);
            return lines;
        }

        /// <summary>`property`: the CUSTOM.xxx export (by MEF, non-public classes included) asked for the object's double, int and string value.</summary>
        public static string GetProperty(string dll, string name, int id)
        {
            var p = FindProperty(Load(dll), name);
            return p.GetDoubleProperty(id).ToString(CultureInfo.InvariantCulture) + " " + p.GetIntegerProperty(id) + " " + p.GetStringProperty(id);
        }

        public static ICustomPropertyPlugin FindProperty(Assembly asm, string name)
        {
            var catalog = new TypeCatalog(TypesOf(asm));
            var container = new CompositionContainer(catalog);
            var export = container.GetExports<ICustomPropertyPlugin, IDictionary<string, object>>()
                .FirstOrDefault(e => e.Metadata.ContainsKey("CustomProperty") && (string)e.Metadata["CustomProperty"] == name);
            if (export == null) throw new ArgumentException("no custom property " + name + " in " + asm.GetName().Name);
            return export.Value;
        }

        /// <summary>Makes the dialog or tool window of the given type (no licence check: a try opens the form itself).</summary>
        public static Form CreateForm(string dll, string typeName)
        {
            var asm = Load(dll);
            var type = asm.GetType(typeName) ?? TypesOf(asm).First(t => t.FullName == typeName || t.Name == typeName);
            return (Form)Activator.CreateInstance(type, true);
        }

        /// <summary>`form`: opens the dialog or tool window over the model until it is closed.</summary>
        public static void OpenForm(string dll, string typeName)
        {
            Application.EnableVisualStyles();
            Application.Run(CreateForm(dll, typeName));
        }
    }
}
