// Stand-in for the host CAD program's API: a manipulator, the handles and dimensions shown for an object being modified.
namespace Tekla.BIM.DirectManipulation.Services.Manipulators
{
    using Tekla.BIM.DirectManipulation.Features;
    using Tekla.BIM.DirectManipulation.Services.Interaction;

    /// <summary>Attached to a manipulator service, it is initialised and its view is built (OnInitialize, UpdateView).</summary>
    public abstract class Manipulator
    {
        protected Manipulator(DirectManipulationFeature feature) { }

        /// <summary>Its handles.</summary>
        public HandleInteractor HandleInteractor { get; } = new HandleInteractor();

        /// <summary>What it draws: nothing is drawn here.</summary>
        public GraphicsContext GraphicsContext { get; } = new GraphicsContext();

        /// <summary>Its own child manipulators (dimensions).</summary>
        public IManipulatorService ManipulatorManager { get; } = new ManipulatorService();

        protected virtual void OnInitialize() { }

        protected virtual void UpdateView() { }

        internal void Start() { OnInitialize(); UpdateView(); }
    }

    public class GraphicsContext
    {
        public void Clear() { }
    }
}
