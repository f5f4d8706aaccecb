// Stand-in for the host CAD program's API: the open model (the model file's store).
namespace Tekla.Structures.Model
{
    using System;
    using Tekla.Structures.Host;

    public class Model
    {
        readonly ModelFile file;

        /// <summary>The model of the current model file (see Tekla.Structures.Host.ModelFile.Current).</summary>
        public Model() { file = ModelFile.Current; }

        ModelStore Store { get { return ModelStore.Current; } }

        /// <summary>True while the model file is the open one.</summary>
        public bool GetConnectionStatus() { return file == ModelFile.Current; }

        public bool CommitChanges() { Store.Commits++; return true; }

        public ModelInfo GetInfo() { return new ModelInfo(file); }

        public ProjectInfo GetProjectInfo()
        {
            var p = new ProjectInfo();
            p.Select();
            return p;
        }

        public WorkPlaneHandler GetWorkPlaneHandler() { return new WorkPlaneHandler(); }

        public ModelObjectSelector GetModelObjectSelector() { return new ModelObjectSelector(); }

        public ClashCheckHandler GetClashCheckHandler() { return new ClashCheckHandler(); }

        /// <summary>The object the identifier names (by ID, else GUID), read from the model; null if there is none.</summary>
        public ModelObject SelectModelObject(Identifier identifier)
        {
            var r = Store.Find(identifier);
            return r == null ? null : Store.Load(r);
        }

        public Identifier GetIdentifierByGUID(string guid)
        {
            Guid g;
            if (!Guid.TryParse(guid, out g)) return new Identifier();
            var r = Store.Find(new Identifier(g));
            return r == null ? new Identifier(g) : new Identifier(ModelStore.IdOf(r)) { GUID = g };
        }
    }
}
