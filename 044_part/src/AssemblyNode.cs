/*
 * Represents one model assembly as a node in an export tree. Each node holds its sub-assembly and
 * part nodes, the report fields it exports, and one link list per child kind. A tree is built
 * either from the model or from XML. From the model, you assign ModelAssembly and then call
 * LoadChildren and GroupByAssembly with a dictionary keyed by assembly GUID; from XML, FromXml
 * reads children recursively. Export and ExportSubAssembly walk the tree depth first, writing one
 * log row per node and reporting progress on the background worker, and ApplyChanges walks it the
 * same way to write values back to the model.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.Xml;

using cyrarel;

using pelnovel;

using Tekla.Structures.Model;

using Tekla.Structures.Dialog;

class AssemblyNode : ExportNode
{
    private Assembly modelAssembly;

    /// <summary>
    /// In a tree built from the model, children are attached here by GroupByAssembly on each child,
    /// not by LoadChildren.
    /// </summary>
    private List<AssemblyNode> subAssemblies;

    private ReportField assemblyPrefix;

    private ReportField assemblyStartNumber;

    private ReportField reportProperty;

    private List<PartNode> parts;

    private ReportField assemblyGuid;

    /// <summary>
    /// Set by GroupByAssembly when the model assembly has no parent assembly, which marks a root of
    /// the grouped hierarchy.
    /// </summary>
    private bool isDetached;

    /// <summary>
    /// Registers an empty link list for each of the three child kinds and adds the four report
    /// fields to Fields under their looked-up names.
    /// </summary>
    public AssemblyNode(ExportImportSettings settings_p) : base(settings_p)
    {
        this.IsDetached = false;

        modelAssembly = null;
        
        subAssemblies = new List<AssemblyNode>();
        parts = new List<PartNode>();

        // FromXml, BuildLinks and Export index Links by these kinds directly, so all three keys
        // must exist before any child is added.
        Links.Add(NodeKind.Part, new List<ExportLink>());
        Links.Add(NodeKind.Assembly, new List<ExportLink>());
        Links.Add(NodeKind.UserData, new List<ExportLink>());

        assemblyPrefix = new ReportField(StringLookup.LookupString(47475));
        assemblyStartNumber = new ReportField(StringLookup.LookupString(47465));
        reportProperty = new ReportField(StringLookup.LookupString(47436));

        assemblyGuid = new ReportField(StringLookup.LookupString(46866));

        Fields.Add(assemblyPrefix.Name, assemblyPrefix);
        Fields.Add(assemblyStartNumber.Name, assemblyStartNumber);
        Fields.Add(reportProperty.Name, reportProperty);

        Fields.Add(assemblyGuid.Name, assemblyGuid);
    }

    public List<AssemblyNode> SubAssemblies
    {
        get { return subAssemblies; }
        
        set { subAssemblies = value; }
    }

    public Assembly ModelAssembly
    {
        get { return modelAssembly; }

        // Assigning an assembly refreshes every exported value from the model; assigning null
        // clears them all, user properties included.
        set
        {
            modelAssembly = value;

            if (modelAssembly != null)
            {
                String userId = String.Empty;
                // userId starts empty, so if the call leaves it unset the node keeps an empty Id,
                // and Export later replaces it with a new GUID.
                modelAssembly.GetUserProperty(StringLookup.LookupString(46842), ref userId);

                base.Id = userId;

                assemblyGuid.Value = modelAssembly.Identifier.GUID.ToString();

                base.Name = modelAssembly.Name;

                // Fills UserProperties from the attribute names configured in the export settings.
                this.LoadUserProperties(modelAssembly);

                assemblyPrefix.Value = modelAssembly.AssemblyNumber.Prefix;
                assemblyStartNumber.Value = modelAssembly.AssemblyNumber.StartNumber.ToString();

                String reportValue = String.Empty;
                modelAssembly.GetReportProperty(StringLookup.LookupString(52339), ref reportValue);
                reportProperty.Value = reportValue;

                // An unnamed assembly takes a looked-up fallback name, so the exported name is not
                // left empty.
                if(base.Name == String.Empty)
                {
                    base.Name = StringLookup.LookupString(40687);
                }
            }
            else
            {
                assemblyGuid.Value = String.Empty;

                base.Id = String.Empty;
                
                base.Name = String.Empty;
                
                assemblyPrefix.Value = String.Empty;
                assemblyStartNumber.Value = String.Empty;
                reportProperty.Value = string.Empty;

                base.UserProperties.Clear();
            }
        }
    }

    public ReportField AssemblyPrefix
    {
        get { return assemblyPrefix; }

        protected set { assemblyPrefix = value; }
    }

    public ReportField AssemblyStartNumber
    {
        get { return assemblyStartNumber; }

        protected set { assemblyStartNumber = value; }
    }

    public ReportField ReportProperty
    {
        get { return reportProperty; }

        protected set { reportProperty = value; }
    }

    public List<PartNode> Parts
    {
        get { return parts; }

        set { parts = value; }
    }

    public ReportField AssemblyGuid
    {
        get { return assemblyGuid; }

        protected set { assemblyGuid = value; }
    }

    public bool IsDetached
    {
        get { return isDetached; }
        
        set { isDetached = value; }
    }

    /// <summary>
    /// Builds a node from an XML element: Id and Name come from two attributes, and each child
    /// element is dispatched by its name to a sub-assembly, part, user property or report field
    /// reader. For the first three kinds the payload is the wrapper's first child and the wrapper's
    /// own attribute gives the link id. A child that fails IsValid is skipped along with its link,
    /// which keeps each link list aligned with its child list.
    /// </summary>
    public static AssemblyNode FromXml(XmlNode input, ExportImportSettings settings_p, ImportContext export_asssembly_hierarchy_options)
    {
        AssemblyNode node = new AssemblyNode(settings_p);

        // The XmlAttributeCollection indexer yields null for a missing attribute, so .Value throws
        // if the element lacks either attribute.
        node.Id = input.Attributes[StringLookup.LookupString(47423)].Value;

        node.Name = input.Attributes[StringLookup.LookupString(33061)].Value;

        foreach (XmlNode childNode in input.ChildNodes)
        {
            if (childNode.Name == StringLookup.LookupString(52386))
            {
                AssemblyNode assembly_da = AssemblyNode.FromXml(childNode.FirstChild, settings_p, export_asssembly_hierarchy_options);
                
                if (!assembly_da.IsValid()) continue;

                node.subAssemblies.Add(assembly_da);

                ExportLink assemblyLink = new ExportLink(assembly_da, node, NodeKind.Assembly, childNode.Attributes[StringLookup.LookupString(47423)].Value);

                node.Links[NodeKind.Assembly].Add(assemblyLink);
            }
            else if (childNode.Name == StringLookup.LookupString(52373))
            {
                PartNode part_da = PartNode.FromXml(childNode.FirstChild, settings_p, export_asssembly_hierarchy_options);
                
                if (!part_da.IsValid()) continue;

                node.parts.Add(part_da);

                ExportLink partLink = new ExportLink(part_da, node, NodeKind.Part, childNode.Attributes[StringLookup.LookupString(47423)].Value);

                node.Links[NodeKind.Part].Add(partLink);
            }
            else if (childNode.Name == StringLookup.LookupString(52371))
            {
                UserProperty user_data_da = UserProperty.FromXml(childNode.FirstChild, settings_p);
                
                if (!user_data_da.IsValid()) continue;

                node.UserProperties.Add(user_data_da.Name, user_data_da);

                ExportLink item = new ExportLink(user_data_da, node, NodeKind.UserData, childNode.Attributes[StringLookup.LookupString(47423)].Value);
                node.Links[NodeKind.UserData].Add(item);
            }
            else if (childNode.Name == StringLookup.LookupString(52376))
            {
                // Report fields are read straight into this node's Fields; IsValid then re-binds
                // the prefix and start-number properties to whatever instances Fields holds.
                ReportField.ReadFields(childNode, node);
            }
        }

        return node;
    }
    
    /// <summary>
    /// Only swaps the stored assembly; unlike the ModelAssembly setter it leaves Id, Name, fields
    /// and user properties unchanged.
    /// </summary>
    public override void SetModelObject(ModelObject input_mo)
    {
        modelAssembly = input_mo as Assembly;
    }

    /// <summary>
    /// Recursively appends one link per sub-assembly, part and user property, using the constructor
    /// that takes no link id. Because it appends rather than replaces, the link lists stay aligned
    /// with the children only if they start empty.
    /// </summary>
    public void BuildLinks()
    {
        foreach (AssemblyNode assembly_da in this.subAssemblies)
        {
            assembly_da.BuildLinks();

            base.Links[NodeKind.Assembly].Add(new ExportLink(assembly_da, this, NodeKind.Assembly));
        }

        foreach (PartNode part_da in this.parts)
        {
            part_da.BuildLinks();

            base.Links[NodeKind.Part].Add(new ExportLink(part_da, this, NodeKind.Part));
        }

        foreach (KeyValuePair<String, UserProperty> user_data_pr in this.UserProperties)
        {
            base.Links[NodeKind.UserData].Add(new ExportLink(user_data_pr.Value, this, NodeKind.UserData));
        }
    }

    /// <summary>
    /// Exports this node as a top-level assembly. While IsOk, it ensures an Id and writes a
    /// seven-column row carrying the export root's Id. It then exports every unfinished
    /// sub-assembly and part, then each user property, and finally reports one progress step for
    /// itself.
    /// </summary>
    public void Export(Dictionary<String, ExportLog> ds_logs, ExportRoot export_import_settings_p, BackgroundWorker bw_bg_worker, ExportContext ximport_p)
    {
        if (this.IsOk)
        {
            // A missing Id is replaced by a fresh GUID, which is also stored on the model assembly
            // under the same user property the ModelAssembly setter reads, so later loads get the
            // same Id.
            if (base.Id == String.Empty)
            {
                Guid newGuid = Guid.NewGuid();

                base.Id = newGuid.ToString();

                this.modelAssembly.SetUserProperty(StringLookup.LookupString(46842), base.Id);
            }

            // The string casts rely on ReportField's conversion to string for each exported
            // column.
            ds_logs[StringLookup.LookupString(47367)].AddRow(new String[7] { this.Id, base.Name, export_import_settings_p.Id, (string)assemblyPrefix, (string)assemblyStartNumber, (string)reportProperty, (string)assemblyGuid });
        }

        int index;

        AssemblyNode assembly_da;

        ExportLink item;
        for (index = 0; index < this.subAssemblies.Count; index++)
        {
            assembly_da = this.subAssemblies[index];
            // The link is taken by position, so Links[NodeKind.Assembly][i] must belong to
            // subAssemblies[i]; a shorter link list makes the indexer throw
            // ArgumentOutOfRangeException.
            item = this.Links[NodeKind.Assembly][index];
            
            // A finished subtree is not exported again and only counts one progress step.
            if (assembly_da.IsFinished()) bw_bg_worker.ReportProgress(1);

            else
            {
                assembly_da.ExportSubAssembly(ds_logs, this, bw_bg_worker, ximport_p);

                // A child that failed and whose link has no id is logged separately as the pair of
                // child Id and this node's Id.
                if (assembly_da.IsOk == false && item.LinkId == String.Empty)
                    ds_logs[StringLookup.LookupString(47692)].AddRow(new String[] { assembly_da.Id, Id });
            }
        }

        int partIndex;

        PartNode part_da;

        ExportLink item2;
        for (partIndex = 0; partIndex < this.parts.Count; partIndex++)
        {
            part_da = this.parts[partIndex];
            item2 = this.Links[NodeKind.Part][partIndex];
            
            if (part_da.IsFinished()) bw_bg_worker.ReportProgress(1);

            else
            {
                part_da.Export(ds_logs, this, bw_bg_worker);

                if (part_da.IsOk == false && item2.LinkId == String.Empty)
                    ds_logs[StringLookup.LookupString(47702)].AddRow(new String[] { part_da.Id, Id });
            }
        }

        foreach (UserProperty user_data_da in this.UserProperties.Values)
        {
            user_data_da.Export(ds_logs, this);
        }

        // This node's own progress step, counted after all of its children.
        bw_bg_worker.ReportProgress(1);
    }

    /// <summary>
    /// Flattens everything below this node into the list, level by level: each level's parts and
    /// sub-assemblies, then recursively the levels beneath. This node itself is not added.
    /// </summary>
    public void CollectNodes(ref List<ExportNode> ss_das)
    {
        ss_das.AddRange(this.parts);
        ss_das.AddRange(this.subAssemblies);

        foreach (AssemblyNode assembly_da in this.subAssemblies)
        {
            assembly_da.CollectNodes(ref ss_das);
        }
    }

    /// <summary>
    /// Maps Id to node for this node and, through recursion, its sub-assemblies and parts.
    /// Dictionary.Add throws ArgumentException on a repeated key, so Ids must be unique; two nodes
    /// that both still have an empty Id also collide.
    /// </summary>
    public void IndexByName(ref Dictionary<String, ExportNode> operations_p)
    {
        operations_p.Add(this.Id, this);

        foreach (AssemblyNode assembly_da in this.subAssemblies)
        {
            assembly_da.IndexByName(ref operations_p);
        }

        foreach (PartNode part_da in this.parts)
        {
            part_da.IndexByName(ref operations_p);
        }
    }

    /// <summary>
    /// Gathers the links of every kind except UserData from this node and all descendants.
    /// </summary>
    public void CollectLinks(ref List<ExportLink> zs_operations_items)
    {
        foreach (String key in base.Links.Keys)
        {
            if (key != NodeKind.UserData)
            {
                zs_operations_items.AddRange(base.Links[key]);
            }
        }

        foreach (AssemblyNode assembly_da in this.subAssemblies)
        {
            assembly_da.CollectLinks(ref zs_operations_items);
        }

        foreach (PartNode part_da in this.parts)
        {
            part_da.CollectLinks(ref zs_operations_items);
        }
    }

    public override ModelObject GetModelObject()
    {
        return this.modelAssembly;
    }

    /// <summary>
    /// Fills Parts from the model assembly's secondary parts and main part, adding only parts whose
    /// GUID is not already present. It then creates a node for each sub-assembly not yet in the
    /// shared dictionary and loads that node recursively. Sub-assembly nodes go only into the
    /// dictionary, not into SubAssemblies; GroupByAssembly links them to a parent.
    /// </summary>
    public void LoadChildren(Dictionary<String, AssemblyNode> zs_dictionary_assembly_da)
    {
        ArrayList subassemblies = this.modelAssembly.GetSubAssemblies();

        ArrayList secondaries = this.modelAssembly.GetSecondaries();

        // Appending the main part lets one loop handle every part of the assembly.
        secondaries.Add(this.modelAssembly.GetMainPart());

        String partGuid;

        Guid guid;

        // Exceptions raised inside the loop body are swallowed, so a failing part is left out and
        // the loop continues.
        foreach (Part obj in secondaries)
        {
            try
            {
                if (obj != null)
                {
                    // Select loads the object's data from the model before its GUID is read.
                    obj.Select();

                    guid = obj.Identifier.GUID;

                    partGuid = guid.ToString();

                    bool found = false;

                    // The search by GUID keeps a part that is already listed from being added a
                    // second time.
                    foreach (PartNode part_da in this.Parts)
                    {
                        if ((part_da.PartGuid.Value == partGuid))
                        {
                            found = true;

                            break;
                        }
                    }

                    if (!found)
                    {
                        PartNode newPart = new PartNode(this.ExportSettings);
                        newPart.ModelPart = obj;
                        this.Parts.Add(newPart);
                    }
                }
            }
            catch { }
        }

        foreach (Assembly assembly in subassemblies)
        {
            try
            {
                if (assembly != null)
                {
                    assembly.Select();

                    guid = assembly.Identifier.GUID;

                    String assemblyKey = guid.ToString();

                    // Checking the dictionary first stops the recursion from revisiting an
                    // assembly, so each GUID yields at most one node.
                    if (!zs_dictionary_assembly_da.ContainsKey(assemblyKey))
                    {
                        AssemblyNode childNode = new AssemblyNode(this.ExportSettings);

                        childNode.ModelAssembly = assembly;

                        zs_dictionary_assembly_da.Add(assemblyKey, childNode);

                        childNode.LoadChildren(zs_dictionary_assembly_da);
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Attaches this node to its parent assembly's node. When the dictionary lacks the parent, it
    /// creates that node and repeats the walk from it, so one call can build the chain up to a
    /// root. Example: for A inside B inside C with only A known, calling this on A creates B
    /// holding A, then B creates C holding B, and C, having no parent, is marked detached.
    /// </summary>
    public void GroupByAssembly(Dictionary<String, AssemblyNode> ds_assemblies)
    {
        Assembly parentAssembly = this.modelAssembly.GetAssembly();

        if (parentAssembly != null)
        {
            Guid parentGuid = parentAssembly.Identifier.GUID;
            
            String parentKey = parentGuid.ToString();

            // When the parent is already known, this node is only added to it and the walk stops.
            if (ds_assemblies.ContainsKey(parentKey))
            {
                ds_assemblies[parentKey].SubAssemblies.Add(this);

                return;
            }
            else
            {
                AssemblyNode parentNode = new AssemblyNode(this.ExportSettings);

                parentNode.ModelAssembly = parentAssembly;

                parentNode.SubAssemblies.Add(this);

                ds_assemblies.Add(parentKey, parentNode);

                parentNode.GroupByAssembly(ds_assemblies);

                return;
            }
        }

        // Reached only when GetAssembly returned null.
        this.IsDetached = true;
    }

    /// <summary>
    /// Writes name, prefix, start number and user properties back to the model assembly and commits
    /// them with Modify. It then recurses into unfinished children, counting one progress step per
    /// skipped child and one for this node.
    /// </summary>
    public void ApplyChanges(BackgroundWorker bw_work_p)
    {
        if (this.modelAssembly != null)
        {
            this.modelAssembly.Name = this.Name;

            this.modelAssembly.AssemblyNumber.Prefix = AssemblyPrefix.Value;
            // A start number that does not parse as an integer is ignored, keeping the assembly's
            // current value.
            try { this.modelAssembly.AssemblyNumber.StartNumber = int.Parse(AssemblyStartNumber.Value); }
            catch { }
            this.SaveUserProperties(this.modelAssembly);
            this.modelAssembly.Modify();
        }

        foreach (AssemblyNode assembly_da in this.SubAssemblies)
        {
            if (assembly_da.IsFinished()) bw_work_p.ReportProgress(1);

            else assembly_da.ApplyChanges(bw_work_p);
        }

        foreach (PartNode part_da in this.Parts)
        {
            if (part_da.IsFinished()) bw_work_p.ReportProgress(1);

            else part_da.ApplyChanges(bw_work_p);
        }

        bw_work_p.ReportProgress(1);
    }

    /// <summary>
    /// True when every part and sub-assembly reports finished, checked recursively and stopping at
    /// the first that does not; a node with no children counts as finished.
    /// </summary>
    public bool IsFinished()
    {
        bool new_r = true;

        foreach (PartNode part_da in Parts)
        {
            new_r = part_da.IsFinished();

            if (!new_r) return new_r;

        }

        foreach (AssemblyNode assembly_da in SubAssemblies)
        {
            new_r = assembly_da.IsFinished();

            if (!new_r) return new_r;
            
        }

        return new_r;
    }

    /// <summary>
    /// Re-points assemblyPrefix and assemblyStartNumber at the Fields entries carrying their names,
    /// so those properties read the instances Fields now holds. It accepts the node only when it
    /// has an Id.
    /// </summary>
    public override bool IsValid()
    {
        foreach (ReportField p_field in Fields.Values)
        {
            if (p_field.Name == StringLookup.LookupString(47475))
            {
                assemblyPrefix = p_field;
            }
            else if (p_field.Name == StringLookup.LookupString(47465))
            {
                assemblyStartNumber = p_field;
            }
        }

        return Id != String.Empty;
    }

    /// <summary>
    /// The same looked-up text serves as the fallback name in the ModelAssembly setter.
    /// </summary>
    public override String ToString()
    {
        return StringLookup.LookupString(40687);
    }

    /// <summary>
    /// Same walk as Export, for a nested node. Its row goes to a different log and ends with the
    /// parent's Id instead of carrying the export root's Id.
    /// </summary>
    private void ExportSubAssembly(Dictionary<String, ExportLog> ds_logs, AssemblyNode assembly_parent, BackgroundWorker bw_bg_worker, ExportContext ximport_p)
    {
        if (this.IsOk)
        {
            if (base.Id == String.Empty)
            {
                Guid newGuid = Guid.NewGuid();

                base.Id = newGuid.ToString();

                this.modelAssembly.SetUserProperty(StringLookup.LookupString(46842), base.Id);
            }

            ds_logs[StringLookup.LookupString(47539)].AddRow(new String[] { this.Id, Name, (string)assemblyPrefix, (string)assemblyStartNumber, (string)reportProperty, (string)assemblyGuid, assembly_parent.Id });
        }

        int index;

        AssemblyNode assembly_da;

        ExportLink item;
        for (index = 0; index < this.subAssemblies.Count; index++)
        {
            assembly_da = this.subAssemblies[index];
            // As in Export, each link is read at the same index as its child.
            item = this.Links[NodeKind.Assembly][index];

            if (assembly_da.IsFinished())
            {
                bw_bg_worker.ReportProgress(1);
            }
            else
            {
                assembly_da.ExportSubAssembly(ds_logs, this, bw_bg_worker, ximport_p);

                if (assembly_da.IsOk == false && item.LinkId == String.Empty)
                    ds_logs[StringLookup.LookupString(47692)].AddRow(new String[] { assembly_da.Id, Id });
            }
        }

        int partIndex;

        PartNode part_da;

        ExportLink item2;
        for (partIndex = 0; partIndex < this.parts.Count; partIndex++)
        {
            part_da = this.parts[partIndex];
            item2 = this.Links[NodeKind.Part][partIndex];

            if (part_da.IsFinished()) bw_bg_worker.ReportProgress(1);

            else
            {
                part_da.Export(ds_logs, this, bw_bg_worker);

                if (part_da.IsOk == false && item2.LinkId == String.Empty)
                    ds_logs[StringLookup.LookupString(47702)].AddRow(new String[] { part_da.Id, Id });
            }
        }

        foreach (UserProperty user_data_da in this.UserProperties.Values)
        {
            user_data_da.Export(ds_logs, this);
        }

        bw_bg_worker.ReportProgress(1);
    }
}
