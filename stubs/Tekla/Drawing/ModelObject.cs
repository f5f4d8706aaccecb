// Stand-in for the host CAD program's API: drawing objects that show a model object (record `DrawingPart id=.. view=.. model=ID`).
namespace Tekla.Structures.Drawing
{
    using System.Globalization;
    using Tekla.Structures.Host;

    public abstract class ModelObject : DrawingObject
    {
        protected ModelObject() { ModelIdentifier = new Identifier(); }

        /// <summary>The model object shown (record key `model`).</summary>
        [NotStored] public Identifier ModelIdentifier { get; internal set; }

        internal override void Load(HostRecord r)
        {
            base.Load(r);
            ModelIdentifier = new Identifier(r.GetInt("model", 0));
        }

        internal override void Save(HostRecord r)
        {
            base.Save(r);
            r["model"] = ModelIdentifier.ID.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A model part shown in a view.</summary>
    public class Part : ModelObject
    {
        internal Part() { }
    }
}
