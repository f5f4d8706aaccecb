/*
 * Holds the state shared by exportable nodes: an Id, a name, report fields by name, link lists by
 * child kind and user properties by name, with equality based on the Id. Subclasses bind a model
 * object through SetModelObject and GetModelObject. They fill UserProperties from it with
 * LoadUserProperties and write them back with SaveUserProperties, both driven by the integer,
 * double and string attribute name lists in the export settings. Remove tears a node down through
 * the export context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using cyrarel;

using pelnovel;

using Tekla.Structures.Model;
using Object = System.Object;
using Boolean = System.Boolean;

class ExportNode
{
    private bool isModified;
    /// <summary>
    /// Starts true; AssemblyNode writes its export row only while this stays true.
    /// </summary>
    private bool isOk;
    
    private String name;

    private Dictionary<String, ReportField> fields;
    private String id;
    private Dictionary<String, List<ExportLink>> links;
    private Dictionary<String, UserProperty> userProperties;

    private ExportImportSettings exportSettings;

    #region Public Data Members

    public bool IsModified
    {
        get { return this.isModified; }

        set { this.isModified = value; }
    }

    public bool IsOk
    {
        get { return this.isOk; }

        set { this.isOk = value; }
    }

    public String Name
    {
        get { return this.name; }

        set { this.name = value; }
    }

    public Dictionary<String, ReportField> Fields
    {
        get { return this.fields; }

        set { this.fields = value; }
    }

    public String Id
    {
        get { return this.id; }

        set { this.id = value; }
    }

    public Dictionary<String, List<ExportLink>> Links
    {
        get { return this.links; }

        set { this.links = value; }
    }

    public Dictionary<String, UserProperty> UserProperties
    {
        get { return userProperties; }

        set { userProperties = value; }
    }

    protected ExportImportSettings ExportSettings
    {
        get { return exportSettings; }

        set { exportSettings = value; }
    }

    #endregion

    /// <summary>
    /// Collections start empty and Id and Name start as empty strings, so a fresh node fails
    /// IsValid until an Id is set.
    /// </summary>
    protected ExportNode(ExportImportSettings export_import_settings_p)
    {
        this.ExportSettings = export_import_settings_p;

        this.IsModified = false;

        this.isOk = true;

        this.Name = String.Empty;

        this.Id = String.Empty;

        this.UserProperties = new Dictionary<string, UserProperty>();

        this.Fields = new Dictionary<string, ReportField>();

        this.Links = new Dictionary<String, List<ExportLink>>();
    }
    
    public static bool operator !=(ExportNode da_1, ExportNode da_2)
    {
        return !(da_1 == da_2);
    }

    /// <summary>
    /// The same reference, or two nulls, is equal and a single null is not. Otherwise nodes match
    /// by Id alone, so two distinct nodes that both still have an empty Id compare equal.
    /// </summary>
    public static bool operator ==(ExportNode da_1, ExportNode da_2)
    {
        if (object.ReferenceEquals(da_1, da_2))
        {
            return true;
        }

        // Casting to object keeps these null checks from calling this operator again.
        if (((object)da_1 == null) || ((object)da_2 == null))
        {
            return false;
        }

        return da_1.Id == da_2.Id;
    }

    public virtual void SetModelObject(ModelObject input_mo)
    {
    }

    /// <summary>
    /// Returns true only if every link removal and the removal of the node's own Id succeed; user
    /// property removals do not affect the result.
    /// </summary>
    public virtual bool Remove(ExportContext settings_p)
    {
        Boolean result = true;

        foreach (String key in this.UserProperties.Keys)
        {
            this.UserProperties[key].Remove(settings_p);
        }

        this.UserProperties.Clear();

        // User-data links are cleared without calling Remove on them, because their user
        // properties were removed in the loop above.
        foreach (String key in this.Links.Keys)
        {
            if (key != NodeKind.UserData)
            {
                foreach (ExportLink item in this.Links[key])
                {
                    result &= item.Remove(settings_p);
                }
 
                this.Links[key].Clear();
            }
            else
            {
                this.Links[key].Clear();
            }
        }

        // Clearing the Id leaves the node invalid and stops a second call from removing the same
        // object again.
        if (this.Id != String.Empty)
        {
            result &= settings_p.RemoveObject(this.Id);
            this.Id = String.Empty;
        }

        return result;
    }

    /// <summary>
    /// Agrees with the == operator: any ExportNode with the same Id is equal, while null or a
    /// non-node is not.
    /// </summary>
    public override bool Equals(Object obj)
    {
        if (obj == null)
        {
            return false;
        }

        ExportNode da = obj as ExportNode;

        if ((Object)da == null)
        {
            return false;
        }

        return this.Id == da.Id;
    }

    public bool IsSameAs(ExportNode da_1)
    {
        if ((Object)da_1 == null)
        {
            return false;
        }

        return this.Id == da_1.Id;
    }

    public virtual ModelObject GetModelObject()
    {
        return null;
    }

    /// <summary>
    /// Returns the default object hash, not one derived from Id.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Returns null instead of throwing when no field has that name.
    /// </summary>
    public ReportField GetField(String name)
    {
        ReportField input_p = null;

        if (this.Fields.ContainsKey(name))
        {
            input_p = this.Fields[name];
        }

        return input_p;
    }

    public virtual bool IsValid()
    {
        return this.Id != string.Empty;
    }

    public override String ToString()
    {
        return StringLookup.LookupString(52353);
    }

    /// <summary>
    /// Rebuilds UserProperties from scratch. For each of the three configured name lists, it reads
    /// all user properties of that type from the model object once into a Hashtable. It then
    /// creates one entry per configured name with a type tag and its value as text, falling back to
    /// Constants.DEF or Constants.DEF_STR when the object has no value for that name.
    /// </summary>
    protected void LoadUserProperties(ModelObject input_mo)
    {
        this.UserProperties.Clear();

        Stopwatch stopwatch = new Stopwatch();

        stopwatch.Start();

        // A type is read from the model only when at least one name of that type is configured.
        if (this.ExportSettings.UDAInt.Count > 0)
        {
            Hashtable properties_ht = new Hashtable();

            input_mo.GetIntegerUserProperties(ref properties_ht);

            foreach (String prop_k in this.ExportSettings.UDAInt)
            {
                try
                {
                    UserProperty data_ud = new UserProperty(this.ExportSettings);

                    data_ud.Name = prop_k;

                    data_ud.PropertyType.Value = StringLookup.LookupString(52464);

                    if (properties_ht.ContainsKey(prop_k))
                    {
                        data_ud.PropertyValue.Value = ((int)properties_ht[prop_k]).ToString();
                    }
                    else
                    {
                        data_ud.PropertyValue.Value = ((int)Constants.DEF).ToString();
                    }

                    // A name already added from an earlier list makes Add throw and the catch
                    // skips it, so with the lists read as int, double, string, the first list
                    // holding a name wins.
                    this.UserProperties.Add(data_ud.Name, data_ud);
                }
                catch
                {

                }
            }
        }

        if (this.ExportSettings.UDADouble.Count > 0)
        {
            Hashtable properties_ht = new Hashtable();

            input_mo.GetDoubleUserProperties(ref properties_ht);

            foreach (String prop_k in this.ExportSettings.UDADouble)
            {
                try
                {
                    UserProperty data_ud = new UserProperty(this.ExportSettings);

                    data_ud.Name = prop_k;

                    data_ud.PropertyType.Value = StringLookup.LookupString(52472);

                    if (properties_ht.ContainsKey(prop_k))
                    {
                        data_ud.PropertyValue.Value = ((double)properties_ht[prop_k]).ToString();
                    }
                    else
                    {
                        data_ud.PropertyValue.Value = Constants.DEF.ToString();
                    }

                    this.UserProperties.Add(data_ud.Name, data_ud);
                }
                catch
                {

                }
            }
        }

        if (this.ExportSettings.UDAString.Count > 0)
        {
            Hashtable properties_ht = new Hashtable();

            input_mo.GetStringUserProperties(ref properties_ht);

            foreach (String prop_k in this.ExportSettings.UDAString)
            {
                try
                {
                    UserProperty data_ud = new UserProperty(this.ExportSettings);

                    data_ud.Name = prop_k;

                    data_ud.PropertyType.Value = StringLookup.LookupString(52455);

                    if (properties_ht.ContainsKey(prop_k))
                    {
                        data_ud.PropertyValue.Value = (String)properties_ht[prop_k];
                    }
                    else
                    {
                        data_ud.PropertyValue.Value = Constants.DEF_STR;
                    }

                    this.UserProperties.Add(data_ud.Name, data_ud);
                }
                catch
                {

                }
            }
        }

        stopwatch.Stop();

        // Writes the elapsed ticks of the whole load to the console.
        Console.WriteLine(stopwatch.ElapsedTicks);
    }

    /// <summary>
    /// Resets every configured attribute on the model object first, so a name absent from
    /// UserProperties, or whose value fails to parse, ends up at Constants.DEF for numbers or an
    /// empty string for text. Each stored property is then written only when its type tag matches
    /// and its name is in the settings list for that type. For example, an integer-tagged property
    /// named only in UDADouble is not written.
    /// </summary>
    protected void SaveUserProperties(ModelObject input_mo)
    {
        foreach (String prop_k in this.ExportSettings.UDAInt)
        {
            input_mo.SetUserProperty(prop_k, Constants.DEF);
        }

        foreach (String prop_k in this.ExportSettings.UDADouble)
        {
            input_mo.SetUserProperty(prop_k, Constants.DEF);
        }

        foreach (String prop_k in this.ExportSettings.UDAString)
        {
            input_mo.SetUserProperty(prop_k, String.Empty);
        }

        foreach (UserProperty data_ud in this.UserProperties.Values)
        {
            if (data_ud.PropertyType.Value == StringLookup.LookupString(52464))
            {
                if (this.ExportSettings.UDAInt.Contains(data_ud.Name))
                {
                    try
                    {
                        // A value that does not parse as Int32 is skipped, leaving the default set
                        // above.
                        Int32 input_p = Int32.Parse(data_ud.PropertyValue.Value);

                        input_mo.SetUserProperty(data_ud.Name, input_p);

                    }
                    catch
                    {
                    }
                }
            }
            else if (data_ud.PropertyType.Value == StringLookup.LookupString(52472))
            {
                if (this.ExportSettings.UDADouble.Contains(data_ud.Name))
                {
                    try
                    {
                        Double input_p = Double.Parse(data_ud.PropertyValue.Value);

                        input_mo.SetUserProperty(data_ud.Name, input_p);
                    }
                    catch
                    {
                    }
                }
            }
            else if (data_ud.PropertyType.Value == StringLookup.LookupString(52455))
            {
                if (this.ExportSettings.UDAString.Contains(data_ud.Name))
                {
                    // String values are written as stored, with no parsing.
                    input_mo.SetUserProperty(data_ud.Name, data_ud.PropertyValue.Value);

                }
            }
        }
    }
}
