// Stand-in for the host CAD program's API: a drawing plugin placed in a view with its picked input (record `DrawingPlugin id=.. view=.. Name=.. input=IDs attributes=..`).
namespace Tekla.Structures.Drawing
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Host;

    public abstract class PickerInput
    {
        internal abstract int ObjectId { get; }
    }

    public class PickerInputObject : PickerInput
    {
        readonly DrawingObject picked;

        public PickerInputObject(DrawingObject pickedObject) { picked = pickedObject; }

        internal override int ObjectId { get { return picked == null ? 0 : picked.Id; } }
    }

    public class PluginPickerInput : List<PickerInput>
    {
        public PluginPickerInput() { }
    }

    /// <summary>The stand-in keeps the plugin with its input and attribute file; it does not run it.</summary>
    public class Plugin : DrawingObject
    {
        List<int> input = new List<int>();
        string attributes;

        internal Plugin() { Name = ""; }

        public Plugin(ViewBase view, string name) : base(view) { Name = name ?? ""; }

        public string Name { get; set; }

        public bool SetPickerInput(PluginPickerInput pickerInput)
        {
            input = pickerInput == null ? new List<int>() : pickerInput.Select(p => p.ObjectId).ToList();
            return input.All(id => id > 0);
        }

        /// <summary>Takes the plugin's values from the named saved attribute set.</summary>
        public bool LoadStandardValues(string attributesFile)
        {
            attributes = attributesFile;
            return !string.IsNullOrEmpty(attributesFile);
        }

        internal override void Load(HostRecord r)
        {
            base.Load(r);
            input = ModelStore.Ids(r["input"]);
            attributes = r["attributes"];
        }

        internal override void Save(HostRecord r)
        {
            base.Save(r);
            r["input"] = input.Count > 0 ? ModelStore.IdText(input) : null;
            r["attributes"] = attributes;
        }
    }
}
