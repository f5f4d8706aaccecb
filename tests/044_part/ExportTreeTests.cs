using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using cyrarel;
using Tekla.Structures;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// frame.model: assembly 10 FRAME (prefix F, start 100, report R-7, COUNT 3, RATIO 2.5, COMMENT left, no Id) holds
/// beam 2 BRACE (Id BRACE-ID, COUNT 2) and main part 1 COLUMN, and sub-assembly 11 STIFFENER (S 5, Id SUB-ID) with
/// main part 3 PLATE. Hidden names are their numbers: 46842 Id UDA, 46866 GUID field, 47475/47465 prefix and start
/// number fields, 47423/33061 id and name attributes, 52386/52373/52371 assembly/part/user-data wrappers, 52376 fields,
/// 52464/52472/52455 int/double/string tags, 47367/47539 assembly/sub-assembly tables, 47692/47702 orphan relations.
/// </summary>
public class ExportTreeTests
{
    static string Dir => Path.GetDirectoryName(typeof(ExportTreeTests).Assembly.Location);
    static string Guid(int id) => $"{id:d8}-0000-0000-0000-0000000000aa";
    static readonly string Default = int.MinValue.ToString();

    static ExportImportSettings Settings()
    {
        var s = new ExportImportSettings();
        s.UDAInt.AddRange(new[] { "COUNT", "TOTAL" });
        s.UDADouble.Add("RATIO");
        s.UDAString.Add("COMMENT");
        return s;
    }

    static Assembly Asm(int id) => (Assembly)new Model().SelectModelObject(new Identifier(id));

    /// <summary>As the driver would: the picked assembly keyed by GUID, its children loaded, every node grouped under its parent.</summary>
    static AssemblyNode Tree(Dictionary<string, AssemblyNode> nodes = null)
    {
        Runner.Open(Path.Combine(Dir, "frame.model"));
        nodes = nodes ?? new Dictionary<string, AssemblyNode>();
        var root = new AssemblyNode(Settings()) { ModelAssembly = Asm(10) };
        nodes.Add(Guid(10), root);
        root.LoadChildren(nodes);
        foreach (var node in nodes.Values.ToList()) node.GroupByAssembly(nodes);
        return root;
    }

    static BackgroundWorker Worker(List<int> steps)
    {
        var worker = new BackgroundWorker { WorkerReportsProgress = true };
        worker.ProgressChanged += (o, e) => steps.Add(e.ProgressPercentage);
        return worker;
    }

    static Dictionary<string, ExportLog> Logs() =>
        new[] { "47367", "47539", "47692", "47702", NodeKind.Part, NodeKind.UserData }.ToDictionary(n => n, n => new ExportLog());

    static (List<int> steps, Dictionary<string, ExportLog> logs) Export(AssemblyNode root)
    {
        var steps = new List<int>();
        var logs = Logs();
        root.Export(logs, new ExportRoot { Id = "EXPORT-1" }, Worker(steps), new ExportContext(logs));
        return (steps, logs);
    }

    /// <summary>The model as the runner writes it back, by id.</summary>
    static Dictionary<string, HostRecord> Saved()
    {
        string path = Path.Combine(Path.GetTempPath(), "044_" + System.Guid.NewGuid().ToString("N") + ".model");
        ModelFile.Current.Save(path);
        try { return ModelFile.Load(path).Records.Where(r => r["id"] != null).ToDictionary(r => r["id"]); }
        finally { File.Delete(path); }
    }

    static string Value(ExportNode node, string uda) => ((UserProperty)node.UserProperties[uda]).PropertyValue.Value;

    [Fact]
    public void ModelAssemblyAndLoadChildrenBuildTheTree()
    {
        var nodes = new Dictionary<string, AssemblyNode>();
        var root = Tree(nodes);

        Assert.Equal(new[] { "FRAME", "", "F", "100", "R-7", Guid(10) },
            new[] { root.Name, root.Id, root.AssemblyPrefix.Value, root.AssemblyStartNumber.Value, root.ReportProperty.Value, root.AssemblyGuid.Value });
        Assert.Equal(new[] { "3", Default, 2.5.ToString(), "left" }, new[] { "COUNT", "TOTAL", "RATIO", "COMMENT" }.Select(u => Value(root, u)));
        Assert.Equal("52464", root.UserProperties["COUNT"].PropertyType.Value);
        // Secondaries first, then the main part.
        Assert.Equal(new[] { "BRACE", "COLUMN" }, root.Parts.Select(p => p.Name));
        Assert.Equal(new[] { Guid(2), Guid(1) }, root.Parts.Select(p => p.PartGuid.Value));
        Assert.Equal(new[] { "BRACE-ID", "" }, root.Parts.Select(p => p.Id));
        Assert.Equal("2", Value(root.Parts[0], "COUNT"));

        var sub = Assert.Single(root.SubAssemblies);
        Assert.Same(nodes[Guid(11)], sub);
        Assert.Equal(new[] { "STIFFENER", "SUB-ID", "S", "5", "" }, new[] { sub.Name, sub.Id, sub.AssemblyPrefix.Value, sub.AssemblyStartNumber.Value, sub.ReportProperty.Value });
        Assert.Equal(new[] { "PLATE" }, sub.Parts.Select(p => p.Name));
        Assert.True(root.IsDetached);
        Assert.False(sub.IsDetached);
    }

    [Fact]
    public void GroupByAssemblyMakesTheMissingParent()
    {
        Runner.Open(Path.Combine(Dir, "frame.model"));
        var sub = new AssemblyNode(Settings()) { ModelAssembly = Asm(11) };
        var nodes = new Dictionary<string, AssemblyNode> { { Guid(11), sub } };

        sub.GroupByAssembly(nodes);

        var parent = nodes[Guid(10)];
        Assert.Equal("FRAME", parent.Name);
        Assert.Same(sub, Assert.Single(parent.SubAssemblies));
        Assert.True(parent.IsDetached);
        Assert.False(sub.IsDetached);
    }

    [Fact]
    public void ExportWritesRowsAndTheNewIdIntoTheModel()
    {
        var root = Tree();
        root.BuildLinks();
        var (steps, logs) = Export(root);

        Assert.True(System.Guid.TryParse(root.Id, out _));
        Assert.Equal(new[] { root.Id, "FRAME", "EXPORT-1", "F", "100", "R-7", Guid(10) }, Assert.Single(logs["47367"].Rows));
        Assert.Equal(new[] { "SUB-ID", "STIFFENER", "S", "5", "", Guid(11), root.Id }, Assert.Single(logs["47539"].Rows));
        // The sub-assembly's part, then the root's.
        var parts = logs[NodeKind.Part].Rows;
        Assert.Equal(new[] { "PLATE", "BRACE", "COLUMN" }, parts.Select(r => r[1]));
        Assert.Equal(new[] { Guid(3), Guid(2), Guid(1) }, parts.Select(r => r[2]));
        Assert.Equal(new[] { "SUB-ID", root.Id, root.Id }, parts.Select(r => r[3]));
        Assert.Equal("BRACE-ID", parts[1][0]);
        // Four configured UDAs on each of the five nodes; the root's come last.
        var data = logs[NodeKind.UserData].Rows;
        Assert.Equal(20, data.Count);
        Assert.Equal(new[] { "COMMENT", "52455", "left", root.Id }, data[19].Skip(1));
        Assert.Empty(logs["47692"].Rows);
        Assert.Equal(5, steps.Count);

        var saved = Saved();
        Assert.Equal(root.Id, saved["10"]["UDA:46842"]);
        Assert.Equal("SUB-ID", saved["11"]["UDA:46842"]);
        Assert.Equal(new[] { parts[0][0], "BRACE-ID", parts[2][0] }, new[] { "3", "2", "1" }.Select(id => saved[id]["UDA:46842"]));
    }

    [Fact]
    public void RejectedChildrenWithoutALinkIdAreOrphanRelations()
    {
        var root = Tree();
        root.BuildLinks();
        var sub = root.SubAssemblies[0];
        sub.IsOk = false;
        root.Parts[0].IsOk = false;
        var (_, logs) = Export(root);

        Assert.Empty(logs["47539"].Rows);
        Assert.Equal(new[] { "SUB-ID", root.Id }, Assert.Single(logs["47692"].Rows));
        Assert.Equal(new[] { "BRACE-ID", root.Id }, Assert.Single(logs["47702"].Rows));
        // A rejected sub-assembly's own parts are still exported under it.
        Assert.Equal(new[] { "PLATE|SUB-ID", "COLUMN|" + root.Id }, logs[NodeKind.Part].Rows.Select(r => r[1] + "|" + r[3]));
    }

    [Fact]
    public void ASecondExportSkipsFinishedNodesAndKeepsTheId()
    {
        var root = Tree();
        root.BuildLinks();
        Export(root);
        string id = root.Id;

        var (steps, logs) = Export(root);

        Assert.Equal(id, Assert.Single(logs["47367"].Rows)[0]);
        Assert.Empty(logs["47539"].Rows);
        Assert.Empty(logs[NodeKind.Part].Rows);
        // One step each for the finished sub-assembly and the two parts, one for the root.
        Assert.Equal(4, steps.Count);
    }

    static XmlElement Element(XmlNode parent, string name, params string[] attributes)
    {
        var doc = parent as XmlDocument ?? parent.OwnerDocument;
        var e = doc.CreateElement(name);
        for (int i = 0; i < attributes.Length; i += 2) e.SetAttribute(attributes[i], attributes[i + 1]);
        parent.AppendChild(e);
        return e;
    }

    static XmlElement Linked(XmlNode parent, string wrapper, string linkId, string id, string name)
        => Element(Element(parent, wrapper, "47423", linkId), "52353", "47423", id, "33061", name);

    /// <summary>
    /// An exported assembly A-1 FRAME (fields prefix F, start 100) with sub-assembly A-2 (link L-1), one without an Id
    /// (L-2), part P-1 BEAM (L-3, GUID field), user data U-1 COMMENT (L-4, string "left").
    /// </summary>
    static AssemblyNode Imported()
    {
        var doc = new XmlDocument();
        var root = Element(doc, "40687", "47423", "A-1", "33061", "FRAME");
        Element(root, "52376", "47475", "F", "47465", "100");
        Linked(root, "52386", "L-1", "A-2", "SUB");
        Linked(root, "52386", "L-2", "", "NOID");
        Element(Linked(root, "52373", "L-3", "P-1", "BEAM"), "52376", "46866", "PART-GUID");
        Element(Linked(root, "52371", "L-4", "U-1", "COMMENT"), "52376", "Type", "52455", "Value", "left");
        return AssemblyNode.FromXml(root, Settings(), new ImportContext());
    }

    [Fact]
    public void FromXmlReadsChildrenLinksAndFields()
    {
        var node = Imported();

        Assert.Equal(new[] { "A-1", "FRAME" }, new[] { node.Id, node.Name });
        Assert.Equal(new[] { "A-2" }, node.SubAssemblies.Select(a => a.Id));
        Assert.Equal(new[] { "L-1" }, node.Links[NodeKind.Assembly].Select(l => l.LinkId));
        var part = Assert.Single(node.Parts);
        Assert.Equal(new[] { "P-1", "BEAM", "PART-GUID" }, new[] { part.Id, part.Name, part.PartGuid.Value });
        Assert.Equal(new[] { "L-3" }, node.Links[NodeKind.Part].Select(l => l.LinkId));
        var data = (UserProperty)node.UserProperties["COMMENT"];
        Assert.Equal(new[] { "U-1", "52455", "left" }, new[] { data.Id, data.PropertyType.Value, data.PropertyValue.Value });
        Assert.Equal(new[] { "L-4" }, node.Links[NodeKind.UserData].Select(l => l.LinkId));
        // IsValid rebinds the prefix and start number to the fields read.
        Assert.True(node.IsValid());
        Assert.Equal(new[] { "F", "100" }, new[] { node.AssemblyPrefix.Value, node.AssemblyStartNumber.Value });
        Assert.False(node.SubAssemblies[0].Parts.Any());
    }

    [Fact]
    public void ApplyChangesWritesValuesBackIntoTheModel()
    {
        var root = Tree();
        root.Name = "FRAME2";
        root.AssemblyPrefix.Value = "G";
        root.AssemblyStartNumber.Value = "200";
        root.UserProperties["COUNT"].PropertyValue.Value = "4";
        root.UserProperties["COMMENT"].PropertyValue.Value = "right";
        root.SubAssemblies[0].Name = "STIFF2";
        root.Parts[0].Name = "BRACE2";
        var steps = new List<int>();

        root.ApplyChanges(Worker(steps));

        var saved = Saved();
        Assert.Equal(new[] { "FRAME2", "G", "200", "4", "2.5", "right" },
            new[] { "Name", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber", "UDA:COUNT", "UDA:RATIO", "UDA:COMMENT" }.Select(k => saved["10"][k]));
        Assert.Equal("STIFF2", saved["11"]["Name"]);
        Assert.Equal("BRACE2", saved["2"]["Name"]);
        Assert.Equal(5, steps.Count);
    }

    [Fact]
    public void AStartNumberThatIsNoNumberKeepsTheOldOne()
    {
        var root = Tree();
        root.AssemblyPrefix.Value = "G";
        root.AssemblyStartNumber.Value = "x";

        root.ApplyChanges(Worker(new List<int>()));

        var saved = Saved()["10"];
        Assert.Equal(new[] { "G", "100" }, new[] { saved["AssemblyNumber.Prefix"], saved["AssemblyNumber.StartNumber"] });
    }

    static Dictionary<string, ExportLog> Records(params string[] ids)
    {
        var logs = Logs();
        foreach (var id in ids) logs["47367"].AddRow(new[] { id, "row" });
        return logs;
    }

    [Fact]
    public void RemoveRemovesUserDataLinksAndTheRecord()
    {
        var node = Imported();
        var logs = Records("A-1", "A-2", "L-1", "L-3", "L-4", "U-1", "P-1");

        Assert.True(node.Remove(new ExportContext(logs)));

        // User-data links are only dropped; the children's own records stay.
        Assert.Equal(new[] { "A-2", "L-4", "P-1" }, logs["47367"].Rows.Select(r => r[0]));
        Assert.Equal("", node.Id);
        Assert.Empty(node.UserProperties);
        Assert.All(node.Links.Values, Assert.Empty);
    }

    [Fact]
    public void RemoveGoesOnPastAMissingRecordAndReportsFalse()
    {
        var node = Imported();
        var logs = Records("A-1", "L-3", "U-1");

        Assert.False(node.Remove(new ExportContext(logs)));

        Assert.Empty(logs["47367"].Rows);
    }
}
