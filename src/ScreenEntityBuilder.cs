using Svelto.ECS;
using Svelto.ServiceLayer;
using UnityEngine;

/// <summary>
/// Builds the entities of a screen: one for each descriptor holder under its object, with every
/// MonoBehaviour of the holder's object as implementors.
/// </summary>
internal static class ScreenEntityBuilder
{
	internal static void BuildScreenEntities(IEntityFactory entityFactory, GameObject screen, IServiceRequestFactory requestFactory)
	{
		IEntityDescriptorHolder[] holders = screen.GetComponentsInChildren<IEntityDescriptorHolder>(true);
		for (int i = 0; i < holders.Length; i++)
		{
			GameObject holderObject = ((MonoBehaviour)holders[i]).gameObject;
			entityFactory.BuildEntity(holderObject.GetInstanceID(), holders[i].RetrieveDescriptor(), holderObject.GetComponents<MonoBehaviour>());
		}
	}
}
