// Stand-in for the host CAD program's API: one activation of a direct-manipulation feature.
namespace Tekla.BIM.DirectManipulation.Features
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.BIM.DirectManipulation.Services.Manipulators;
    using Tekla.BIM.DirectManipulation.Services.State;
    using Tekla.Structures.Model;

    public class FeatureActivationEventArgs : EventArgs
    {
        internal FeatureActivationEventArgs()
        {
            Connection = new FeatureConnection();
            var selected = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            while (selected.MoveNext()) if (selected.Current != null) Selection.Add(selected.Current);
        }

        public FeatureConnection Connection { get; }

        /// <summary>The host's selected objects when the command started.</summary>
        internal List<ModelObject> Selection { get; } = new List<ModelObject>();

        /// <summary>The selected objects of type T that are of the given kind.</summary>
        public IEnumerable<T> GetSelectedObjects<T>(ObjectTypeDescription type) where T : ModelObject
        {
            return Selection.OfType<T>().Where(type.Matches).ToList();
        }
    }

    /// <summary>The feature's link to the host: its manipulators.</summary>
    public class FeatureConnection
    {
        public IManipulatorService ManipulatorManager { get; } = new ManipulatorService();
    }
}
