// Stand-in for the host CAD program's API: the attributes that describe a plugin class to the host.
namespace Tekla.Structures.Plugins
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginAttribute : Attribute
    {
        public PluginAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginUserInterfaceAttribute : Attribute
    {
        public PluginUserInterfaceAttribute(string description) { Description = description; }
        /// <summary>The dialog's full type name (or the name of an input file).</summary>
        public string Description { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InputObjectDependencyAttribute : Attribute
    {
        public InputObjectDependencyAttribute(PluginBase.InputObjectDependency type) { Type = type; }
        public PluginBase.InputObjectDependency Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class StructuresFieldAttribute : Attribute
    {
        public StructuresFieldAttribute(string attributeName) { AttributeName = attributeName; }
        public string AttributeName { get; private set; }
    }
}
