// Stand-in for the host CAD program's API: a drawing and its kinds (general arrangement, assembly, single part, cast unit, multi).
namespace Tekla.Structures.Drawing
{
    using System;
    using System.Globalization;
    using Tekla.Structures.Host;

    public enum UpToDateStatus
    {
        DrawingIsUpToDate,
        PartsWereModified,
        NumberingChanged,
        DrawingWasCloned,
        DrawingWasSplit,
        PartsWereDeleted,
        AllPartsDeleted,
        OriginalPartDeleted,
        DrawingIsUpToDateButMayNeedChecking,
    }

    /// <summary>
    /// Record `Drawing id=N type=GA|Assembly|SinglePart|CastUnit|Multi Name=.. Title1..3=.. Mark=.. model=ID active=1`.
    /// The drawing's sheet is a container view with the drawing's id.
    /// </summary>
    public abstract class Drawing : DatabaseObject
    {
        public string Name { get; set; }
        public string Title1 { get; set; }
        public string Title2 { get; set; }
        public string Title3 { get; set; }
        [NotStored] public string Mark { get; internal set; }
        public UpToDateStatus UpToDateStatus { get; internal set; }
        /// <summary>The model object the drawing is made of (assembly, part, cast unit); 0 for a GA or multi drawing.</summary>
        internal int ModelId;

        protected Drawing() { Name = ""; Title1 = ""; Title2 = ""; Title3 = ""; Mark = ""; }

        internal abstract string Kind { get; }

        internal static Drawing FromRecord(HostRecord r)
        {
            Drawing d;
            switch ((r["type"] ?? "").ToLowerInvariant())
            {
                case "assembly": d = new AssemblyDrawing(); break;
                case "singlepart": d = new SinglePartDrawing(); break;
                case "castunit": d = new CastUnitDrawing(); break;
                case "multi": d = new MultiDrawing(); break;
                default: d = new GADrawing(); break;
            }
            d.Load(r);
            return d;
        }

        internal override void Load(HostRecord r)
        {
            Id = DrawingStore.IdOf(r);
            DrawingMapper.Read(this, r);
            Mark = DrawingMapper.Get(r, "Mark") ?? "";
            UpToDateStatus status;
            if (Enum.TryParse(DrawingMapper.Get(r, "UpToDateStatus") ?? "", true, out status)) UpToDateStatus = status;
            ModelId = r.GetInt("model", 0);
        }

        internal override void Save(HostRecord r)
        {
            r["type"] = Kind;
            DrawingMapper.Write(this, r);
            if (ModelId > 0) r.Set("model", ModelId);
        }

        /// <summary>The drawing's sheet: the container of its views and of objects placed on the sheet.</summary>
        public ContainerView GetSheet() { return new ContainerView(this); }

        public override bool Insert()
        {
            if (Id > 0 && Record != null) return false;
            return InsertRecord("Drawing");
        }

        /// <summary>Saves the drawing's pending changes (the stand-in keeps every change at once).</summary>
        public bool CommitChanges()
        {
            if (Record == null) return false;
            Store.Commits++;
            return true;
        }

        /// <summary>Places the views on the sheet: the stand-in keeps their places and prints and records the call.</summary>
        public bool PlaceViews()
        {
            if (Record == null) return false;
            HostLog.Write("drawing", "place views " + Record);
            return true;
        }

        public override string ToString() { return Kind + " " + Id.ToString(CultureInfo.InvariantCulture) + " " + Mark; }
    }

    public class GADrawing : Drawing
    {
        public GADrawing() { }
        internal override string Kind { get { return "GA"; } }
    }

    public class AssemblyDrawing : Drawing
    {
        internal AssemblyDrawing() { }
        public Identifier AssemblyIdentifier { get { return new Identifier(ModelId); } }
        internal override string Kind { get { return "Assembly"; } }
    }

    public class SinglePartDrawing : Drawing
    {
        internal SinglePartDrawing() { }
        public Identifier PartIdentifier { get { return new Identifier(ModelId); } }
        internal override string Kind { get { return "SinglePart"; } }
    }

    public class CastUnitDrawing : Drawing
    {
        internal CastUnitDrawing() { }
        public Identifier CastUnitIdentifier { get { return new Identifier(ModelId); } }
        internal override string Kind { get { return "CastUnit"; } }
    }

    public class MultiDrawing : Drawing
    {
        public MultiDrawing() { }
        internal override string Kind { get { return "Multi"; } }
    }
}
