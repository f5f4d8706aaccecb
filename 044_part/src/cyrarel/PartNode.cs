using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

using pelnovel;

using Tekla.Structures.Model;

namespace cyrarel
{
    /// <summary>
    /// Tree node for one model part, as AssemblyNode is for an assembly: its Id (kept in the same user attribute),
    /// name, GUID and selected user attributes. A part has no child nodes, only user data.
    /// </summary>
    class PartNode : ExportNode
    {
        private Part modelPart;

        // Set once the part has been exported or applied, so a later pass over the tree skips it.
        private bool isFinished;

        public PartNode(ExportImportSettings settings_p) : base(settings_p)
        {
            this.isFinished = false;

            Links.Add(NodeKind.UserData, new List<ExportLink>());

            ReportField partGuid = new ReportField(StringLookup.LookupString(46866));

            Fields.Add(partGuid.Name, partGuid);
        }

        /// <summary>
        /// Looked up in Fields, so a field that ReadFields replaced is the one read.
        /// </summary>
        public ReportField PartGuid
        {
            get { return GetField(StringLookup.LookupString(46866)); }
        }

        public Part ModelPart
        {
            get { return modelPart; }

            // As AssemblyNode.ModelAssembly: the Id, name, GUID and user attributes come from the part.
            set
            {
                modelPart = value;

                if (modelPart != null)
                {
                    String userId = String.Empty;
                    modelPart.GetUserProperty(StringLookup.LookupString(46842), ref userId);

                    base.Id = userId;

                    PartGuid.Value = modelPart.Identifier.GUID.ToString();

                    base.Name = modelPart.Name;

                    this.LoadUserProperties(modelPart);
                }
                else
                {
                    PartGuid.Value = String.Empty;

                    base.Id = String.Empty;

                    base.Name = String.Empty;

                    base.UserProperties.Clear();
                }
            }
        }

        /// <summary>
        /// Reads Id and name attributes (without checks, as AssemblyNode does), the user data and the fields.
        /// </summary>
        public static PartNode FromXml(XmlNode input, ExportImportSettings settings_p, ImportContext import_context_p)
        {
            PartNode node = new PartNode(settings_p);

            node.Id = input.Attributes[StringLookup.LookupString(47423)].Value;

            node.Name = input.Attributes[StringLookup.LookupString(33061)].Value;

            foreach (XmlNode childNode in input.ChildNodes)
            {
                if (childNode.Name == StringLookup.LookupString(52371))
                {
                    UserProperty user_data_da = UserProperty.FromXml(childNode.FirstChild, settings_p);

                    if (!user_data_da.IsValid()) continue;

                    node.UserProperties.Add(user_data_da.Name, user_data_da);

                    node.Links[NodeKind.UserData].Add(new ExportLink(user_data_da, node, NodeKind.UserData, childNode.Attributes[StringLookup.LookupString(47423)].Value));
                }
                else if (childNode.Name == StringLookup.LookupString(52376))
                {
                    ReportField.ReadFields(childNode, node);
                }
            }

            return node;
        }

        public override ModelObject GetModelObject()
        {
            return this.modelPart;
        }

        public void BuildLinks()
        {
            foreach (KeyValuePair<String, UserProperty> user_data_pr in this.UserProperties)
            {
                base.Links[NodeKind.UserData].Add(new ExportLink(user_data_pr.Value, this, NodeKind.UserData));
            }
        }

        public void IndexByName(ref Dictionary<String, ExportNode> operations_p)
        {
            operations_p.Add(this.Id, this);
        }

        public void CollectLinks(ref List<ExportLink> zs_operations_items)
        {
            foreach (String key in base.Links.Keys)
            {
                if (key != NodeKind.UserData)
                {
                    zs_operations_items.AddRange(base.Links[key]);
                }
            }
        }

        /// <summary>
        /// As AssemblyNode.ExportSubAssembly: an empty Id gets a new GUID, written into the part's Id attribute; the
        /// row id, name, GUID and the parent's Id goes to the part table, then the user data; one progress step.
        /// </summary>
        public void Export(Dictionary<String, ExportLog> ds_logs, AssemblyNode assembly_parent, BackgroundWorker bw_bg_worker)
        {
            if (this.IsOk)
            {
                if (base.Id == String.Empty)
                {
                    base.Id = Guid.NewGuid().ToString();

                    this.modelPart.SetUserProperty(StringLookup.LookupString(46842), base.Id);
                }

                ds_logs[NodeKind.Part].AddRow(new String[] { this.Id, this.Name, this.PartGuid.Value, assembly_parent.Id });
            }

            foreach (UserProperty user_data_da in this.UserProperties.Values)
            {
                user_data_da.Export(ds_logs, this);
            }

            this.isFinished = true;

            bw_bg_worker.ReportProgress(1);
        }

        /// <summary>
        /// Writes the name and the user attributes back into the part and modifies it; one progress step.
        /// </summary>
        public void ApplyChanges(BackgroundWorker bw_work_p)
        {
            if (this.modelPart != null)
            {
                this.modelPart.Name = this.Name;

                this.SaveUserProperties(this.modelPart);

                this.modelPart.Modify();
            }

            this.isFinished = true;

            bw_work_p.ReportProgress(1);
        }

        public bool IsFinished()
        {
            return this.isFinished;
        }
    }
}
