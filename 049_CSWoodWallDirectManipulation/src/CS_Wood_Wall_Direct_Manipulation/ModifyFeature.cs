/*
 * Attaches one ComponentDimensionManipulator to each selected component of a single component type
 * while the modify command runs, and rebuilds the whole set on activation and whenever a refresh
 * is suggested.
 */
using Tekla.BIM.DirectManipulation.Features;
using Tekla.BIM.DirectManipulation.Services.State;
using Tekla.Structures.Model;
using System.Linq;

namespace CS_Wood_Wall_Direct_Manipulation
{
	public class ModifyFeature : DirectManipulationFeature
	{
		protected override ActivationDefinitionCollection<FeatureActivationDefinition> GetActivationDefinitions()
		{
			return new ActivationDefinitionCollection<FeatureActivationDefinition>(new FeatureActivationDefinition[1] { FeatureActivationDefinition.RequireModifyCommand(componentType) });
		}

		protected override void OnActivated(FeatureActivationEventArgs eventArgs)
		{
			AttachManipulators(eventArgs);
		}

		protected override void OnRefreshSuggested(FeatureActivationEventArgs eventArgs)
		{
			AttachManipulators(eventArgs);
		}

		private void AttachManipulators(FeatureActivationEventArgs eventArgs)
		{
			try
			{
				// Clearing first keeps repeated refreshes from stacking manipulators; any
				// exception is swallowed, which can leave the manager empty or only partly filled.
				eventArgs.Connection.ManipulatorManager.Clear();

				System.Collections.Generic.List<Component> components = eventArgs.GetSelectedObjects<Component>(componentType).ToList();

				foreach(Component component in components )
				{
					ComponentDimensionManipulator manipulator = new ComponentDimensionManipulator(component);
					eventArgs.Connection.ManipulatorManager.Attach(manipulator);
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Used both in the activation rule and to filter the selection, so both always match the
		/// same component type.
		/// </summary>
		private readonly ObjectTypeDescription componentType = new ObjectTypeDescription(90000057, "");
	}
}
