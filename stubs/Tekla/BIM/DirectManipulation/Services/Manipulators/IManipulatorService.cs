// Stand-in for the host CAD program's API: the manipulators a feature or a manipulator has attached.
namespace Tekla.BIM.DirectManipulation.Services.Manipulators
{
    using System.Collections.Generic;

    public interface IManipulatorService
    {
        void Clear();

        void Attach(Manipulator manipulator);

        /// <summary>The attached manipulators, in order (for the host).</summary>
        IList<Manipulator> Manipulators { get; }
    }

    internal class ManipulatorService : IManipulatorService
    {
        private readonly List<Manipulator> list = new List<Manipulator>();

        public IList<Manipulator> Manipulators { get { return list.AsReadOnly(); } }

        public void Clear() { list.Clear(); }

        public void Attach(Manipulator manipulator) { list.Add(manipulator); manipulator.Start(); }
    }
}
