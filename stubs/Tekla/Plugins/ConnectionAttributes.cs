// Stand-in for the host CAD program's API: the attributes that describe a connection/detail plugin to the host.
namespace Tekla.Structures.Plugins
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SecondaryTypeAttribute : Attribute
    {
        public SecondaryTypeAttribute(ConnectionBase.SecondaryType type) { Type = type; }
        public ConnectionBase.SecondaryType Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PositionTypeAttribute : Attribute
    {
        public PositionTypeAttribute(PositionTypeEnum type) { Type = type; }
        public PositionTypeEnum Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AutoDirectionTypeAttribute : Attribute
    {
        public AutoDirectionTypeAttribute(AutoDirectionTypeEnum type) { Type = type; }
        public AutoDirectionTypeEnum Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DetailTypeAttribute : Attribute
    {
        public DetailTypeAttribute(DetailTypeEnum type) { Type = type; }
        public DetailTypeEnum Type { get; private set; }
    }
}
