/*
 * Instantiates list-item templates for robot configuration categories under a shared parent and
 * registers each copy as an ECS entity. CreateListItems walks the category list and calls
 * CreateListItem once per category. CreateListItem picks a template by the category's list group,
 * clones it through the injected game-object factory, builds an entity keyed by the clone's
 * instance ID, and then initialises the item's display component. InitialiseConfigurationDisplay
 * initialises a display found under a given object, using that object's instance ID as the entity
 * ID.
 */
using System;
using System.Collections.Generic;
using Mothership.RobotConfiguration;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;

internal sealed class GarageListBuilder
{
	[Inject]
	private IGameObjectFactory gameObjectFactory { get; set; }

	[Inject]
	private IEntityFactory entityFactory { get; set; }

	public void CreateListItem(RobotConfigCosmeticCategories.RobotConfigCategory robotConfigCategory, IRobotConfigListDisplayComponent robotConfigurationComponentGroup, bool isIconVisible, Action<int, string> clickAction)
	{
		// get the corresponding template and instantiate it
		GameObject robotConfigListItemTemplateGO = null;

		GameObject itterateGO = null;
		// Each of the three list groups has its own template on the display component.
		switch (robotConfigCategory.listGroup)
		{
			case ListGroupSelection.MothershipBaySkin:
				itterateGO = robotConfigurationComponentGroup.mothershipBaylistItemTemplateGO;
				break;
			case ListGroupSelection.SpawnEffects:
				itterateGO = robotConfigurationComponentGroup.spawnEffectslistItemTemplateGO;
				break;
			case ListGroupSelection.DeathEffects:
				itterateGO = robotConfigurationComponentGroup.deathEffectslistItemTemplateGO;
				break;
		}

		robotConfigListItemTemplateGO = CreateItemRobotVisualListItem(itterateGO, robotConfigurationComponentGroup.listParentTransform);
		
		// The clone takes the category's name, replacing whatever name the factory gave it.
		robotConfigListItemTemplateGO.name = robotConfigCategory.name;

		// Build entity
		var robotConfigListFakeEntity = robotConfigListItemTemplateGO.GetComponent<RobotConfigListItemDisplayImplementor>();
		// The clone's Unity instance ID is unique among live objects, so each list item gets its
		// own entity. Its display implementor is passed in as the entity's implementor, and it is
		// initialised only after the entity exists.
		entityFactory.BuildEntity<RobotConfigListItemEntityDescriptor>(robotConfigListItemTemplateGO.GetInstanceID(), new object[]{robotConfigListFakeEntity});
		
		// Ititialise the fake entity: Set Texts etc
		robotConfigListFakeEntity.Initialise(robotConfigCategory, isIconVisible);
	}


	/// <summary>
	/// Creates the RobotConfigList ComponentsVisualListItems
	/// </summary>
	public void CreateListItems(List<RobotConfigCosmeticCategories.RobotConfigCategory> availableCategoriesList, IRobotConfigListDisplayComponent robotConfigurationComponentGroup, ListGroupSelection itterateCategory, Action<int, string> clickAction)
	{
		for (var availableCategoryIndex = 0; availableCategoryIndex < availableCategoriesList.Count; availableCategoryIndex++)
		{
			var robotConfigCategory = availableCategoriesList[availableCategoryIndex];

			// The icon is shown only when the category belongs to the requested group. For
			// example, with itterateCategory = SpawnEffects, only SpawnEffects categories get
			// isIconVisible true.
			var isDefaultOrEquippped = itterateCategory == robotConfigCategory.listGroup ? true : false;

			CreateListItem(robotConfigCategory, robotConfigurationComponentGroup, isDefaultOrEquippped, clickAction);
		}
	}

	public void InitialiseConfigurationDisplay(GameObject robotConfigurationDisplayGO)
	{
		// Get the RobotConfigurationDisplayImplementor
		var robotConfigurationDisplayFakeEntity = robotConfigurationDisplayGO.GetComponentInChildren<RobotConfigurationDisplayImplementor>();

		// The display object's own instance ID serves as the entity ID, the same way list items
		// are keyed by their instance IDs.
		var entityID = robotConfigurationDisplayGO.GetInstanceID();
		
		// Ititialise the fake entity: Set Texts etc
		robotConfigurationDisplayFakeEntity.Initialize(entityID);
	}

	/// <summary>
	/// Creates the ItemRobotVisualListItem. Graphics / Text / etc.
	/// </summary>
	private GameObject CreateItemRobotVisualListItem(GameObject template, Transform parent)
	{
		var listItem = gameObjectFactory.Build(template);

		// Set the parent
		listItem.transform.parent = parent;

		// Assigning Transform.parent keeps the world transform, so the local values are reset
		// afterwards. This places the item exactly at the parent's origin with no rotation and
		// unit scale.
		var listItemTransform = listItem.transform;

		// Force the local transform
		listItemTransform.localPosition = Vector3.zero;
		listItemTransform.localRotation = Quaternion.identity;
		listItemTransform.localScale    = Vector3.one;

		// Make active
		listItem.SetActive(true);

		return listItem;
	}
}
