// Stand-in for the host CAD program's API: a direct-manipulation feature, activated by the host's modify command.
namespace Tekla.BIM.DirectManipulation.Features
{
    using System.Linq;

    /// <summary>
    /// The host activates a feature (Activate, here called by the runner or a test) when the modify command runs on
    /// selected objects that one of its activation definitions requires; Refresh is the host's later refresh.
    /// </summary>
    public abstract class DirectManipulationFeature
    {
        protected abstract ActivationDefinitionCollection<FeatureActivationDefinition> GetActivationDefinitions();

        protected virtual void OnActivated(FeatureActivationEventArgs eventArgs) { }

        protected virtual void OnRefreshSuggested(FeatureActivationEventArgs eventArgs) { }

        /// <summary>Runs the modify command on the host's selection: the activation, or null when nothing selected fits.</summary>
        public FeatureActivationEventArgs Activate()
        {
            var definitions = GetActivationDefinitions().ToList();
            var args = new FeatureActivationEventArgs();
            if (!args.Selection.Any(o => definitions.Any(d => d.Type.Matches(o)))) return null;
            OnActivated(args);
            return args;
        }

        /// <summary>The host suggests a refresh of an activation (after the model changed).</summary>
        public void Refresh(FeatureActivationEventArgs eventArgs) { OnRefreshSuggested(eventArgs); }
    }
}
