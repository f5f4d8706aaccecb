// Stand-in for the host CAD program's API: when a direct-manipulation feature is activated.
namespace Tekla.BIM.DirectManipulation.Features
{
    using System;
    using System.Collections.Generic;
    using Tekla.BIM.DirectManipulation.Services.State;

    /// <summary>The modify command running on an object of the given kind.</summary>
    public class FeatureActivationDefinition
    {
        private FeatureActivationDefinition(ObjectTypeDescription type) { Type = type; }

        internal ObjectTypeDescription Type { get; }

        public static FeatureActivationDefinition RequireModifyCommand(ObjectTypeDescription type) { return new FeatureActivationDefinition(type); }

        public static FeatureActivationDefinition RequireModifyCommand(Type type) { return new FeatureActivationDefinition(new ObjectTypeDescription(type)); }
    }

    public class ActivationDefinitionCollection<T> : List<T>
    {
        public ActivationDefinitionCollection(IEnumerable<T> definitions) : base(definitions) { }
    }
}
