/*
 * Builds the arena's fixed structures. BuildArena waits for the arena config from a service
 * request, then runs three coroutines side by side: spawning the two team bases, spawning the
 * equalizer crystal and executing the startup command. Each structure goes through SpawnStructure,
 * which loads a prefab into a BaseSlot, keeps it inactive and yields to the spawner. Afterwards
 * the slot is named, activated, turned into entities and registered under its TargetType and id
 * with the environment, target, game object, anchor, config, ammo and collider registries. Built
 * slots are kept in teamBases and equalizer, which the two getters read back.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using CinemaDirector.EffectComponents;
using CrimeraMod;
using Robocraft.GUI;
using Simulation;
using Simulation.BattleArena;
using Simulation.BattleArena.Equalizer;
using Simulation.Combat;
using Simulation.Hardware.Weapons;
using Simulation.Ladders;
using Simulation.Player;
using Simulation.Sight;
using StateManager;
using Svelto.Command;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using UnityEngine;
using Utility;

internal sealed class BattleArenaBuilder
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private StructureSpawner spawner;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IServiceRequestFactory requestFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IEntityFactory entityFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ICommandFactory commandFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IGameObjectFactory gameObjectFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EnvironmentSet environments;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TargetRegistry targets;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TargetGameObjectRegistry gameObjects;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TargetAnchors anchors;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private AmmoService ammo;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ColliderSet colliders;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ConfigData config;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TargetTeamLinks teamLinks;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private BaseActivationService baseActivation;

	/// <summary>
	/// Holds the equalizer's slot; it is null until SpawnEqualizer runs, and complete only once
	/// that task has yielded its spawn.
	/// </summary>
	private BaseSlot equalizer;

	/// <summary>
	/// These private properties are filled by the IoC container through [Inject], so the builder
	/// must come from the container, where GameInstaller binds it, before any method runs.
	/// </summary>
	[Inject]
	private StructureSpawner Spawner
	{
		get
		{
			return spawner;
		}
		set
		{
			spawner = value;
		}
	}

	[Inject]
	private IServiceRequestFactory RequestFactory
	{
		get
		{
			return requestFactory;
		}
		set
		{
			requestFactory = value;
		}
	}

	[Inject]
	private IEntityFactory EntityFactory
	{
		get
		{
			return entityFactory;
		}
		set
		{
			entityFactory = value;
		}
	}

	[Inject]
	private ICommandFactory CommandFactory
	{
		get
		{
			return commandFactory;
		}
		set
		{
			commandFactory = value;
		}
	}

	[Inject]
	private IGameObjectFactory GameObjectFactory
	{
		get
		{
			return gameObjectFactory;
		}
		set
		{
			gameObjectFactory = value;
		}
	}

	[Inject]
	private EnvironmentSet Environments
	{
		get
		{
			return environments;
		}
		set
		{
			environments = value;
		}
	}

	[Inject]
	private TargetRegistry Targets
	{
		get
		{
			return targets;
		}
		set
		{
			targets = value;
		}
	}

	[Inject]
	private TargetGameObjectRegistry GameObjects
	{
		get
		{
			return gameObjects;
		}
		set
		{
			gameObjects = value;
		}
	}

	[Inject]
	private TargetAnchors Anchors
	{
		get
		{
			return anchors;
		}
		set
		{
			anchors = value;
		}
	}

	[Inject]
	private AmmoService Ammo
	{
		get
		{
			return ammo;
		}
		set
		{
			ammo = value;
		}
	}

	[Inject]
	private ColliderSet Colliders
	{
		get
		{
			return colliders;
		}
		set
		{
			colliders = value;
		}
	}

	[Inject]
	private ConfigData Config
	{
		get
		{
			return config;
		}
		set
		{
			config = value;
		}
	}

	[Inject]
	private TargetTeamLinks TeamLinks
	{
		get
		{
			return teamLinks;
		}
		set
		{
			teamLinks = value;
		}
	}

	[Inject]
	private BaseActivationService BaseActivation
	{
		get
		{
			return baseActivation;
		}
		set
		{
			baseActivation = value;
		}
	}

	/// <summary>
	/// Keyed by team id 0 and 1. GetTeamBase throws KeyNotFoundException for a team that
	/// SpawnTeamBases has not yet added.
	/// </summary>
	private readonly Dictionary<int, BaseSlot> teamBases = new Dictionary<int, BaseSlot>();
	public BaseSlot GetTeamBase(int teamId)
	{
		return teamBases[teamId];
	}

	/// <summary>
	/// Returns null if SpawnEqualizer has not started yet.
	/// </summary>
	public BaseSlot GetEqualizer()
	{
		return equalizer;
	}

	/// <summary>
	/// The three tasks start only after the config result is in, and this enumerator ends once all
	/// of them have. Because they run side by side, none of them can count on another having
	/// finished.
	/// </summary>
	public IEnumerator BuildArena()
	{
		ArenaConfigTask configTask = RequestFactory.Create<ArenaConfigTask>();
		TaskService<ArenaConfig> configService = new TaskService<ArenaConfig>(configTask);
		yield return configService;
		ArenaConfig arenaConfig = configService.result;
		ParallelTaskCollection tasks = new ParallelTaskCollection();
		tasks.Add(SpawnTeamBases(arenaConfig));
		tasks.Add(SpawnEqualizer(arenaConfig));
		tasks.Add(ExecuteStartupCommand());
		yield return tasks;
	}

	private IEnumerator ExecuteStartupCommand()
	{
		// The command is built and executed on the task's first step. The null yield only ends the
		// task one step later.
		StartupCommand command = CommandFactory.Build<StartupCommand>();
		command.Execute();
		yield return null;
	}

	private IEnumerator SpawnTeamBases(ArenaConfig arenaConfig)
	{
		// Teams 0 and 1 are handled one after the other. Each finishes spawn, naming, storage and
		// activation before the next team starts.
		for (int teamId = 0; teamId < 2; teamId++)
		{
			Utility.Console.Log(StringLookup.Get(115524129) + teamId);
			BaseSlot baseSlot = new BaseSlot();
			// Waits for the whole spawn, including the spawner's own enumerator, before the slot
			// is named, stored and activated.
			yield return SpawnStructure(baseSlot, teamId, arenaConfig.TeamBaseData, TargetType.TeamBase, LegControllerMode.TeamBase);
			baseSlot.root.name = StringLookup.Get(115524170) + teamId;
			// Must come before ActivateTeamBase, which looks the slot up by team id. Running this
			// loop a second time would make Dictionary.Add throw on the duplicate key.
			teamBases.Add(teamId, baseSlot);
			// Each null yield lets the other running tasks take a step in between.
			yield return null;
			ActivateTeamBase(teamId, arenaConfig.TeamBaseValue);
			yield return null;
		}
	}

	private IEnumerator SpawnEqualizer(ArenaConfig arenaConfig)
	{
		Utility.Console.Log(StringLookup.Get(115524110));
		equalizer = new BaseSlot();
		// The equalizer uses id 0 and goes through the same spawn path as a team base, with its
		// own layout data, target type and last argument.
		yield return SpawnStructure(equalizer, 0, arenaConfig.EqualizerData, TargetType.EqualizerCrystal, LegControllerMode.Equalizer);
		equalizer.root.name = StringLookup.Get(115524119);
		BaseSlot slot = equalizer;
		// The implementor gets the slot's body, root and machine map, machine and player id 0,
		// owner team -1 and TeamColor.Spectator.
		EqualizerImplementor equalizerImplementor = slot.root.GetComponentInChildren<EqualizerImplementor>();
		equalizerImplementor.machineId = 0;
		equalizerImplementor.playerId = 0;
		equalizerImplementor.ownerTeamId = -1;
		equalizerImplementor.visualTeam = TeamColor.Spectator;
		equalizerImplementor.rb = slot.rigidbody;
		equalizerImplementor.root = slot.root;
		equalizerImplementor.machineMap = slot.machineMap;
		SpotterStructureImplementor spotter = slot.root.GetComponentInChildren<SpotterStructureImplementor>();
		// The root's Unity instance id serves as the entity id. It is distinct for each live
		// object.
		int entityId = slot.root.GetInstanceID();
		object[] components = new object[]
		{
			equalizerImplementor,
			spotter
		};
		EntityFactory.BuildEntity<EqualizerDescriptor>(entityId, components);
		// The root has been inactive since SpawnStructure; it is switched on only after the entity
		// is built.
		slot.root.SetActive(true);
		// Every registry receives the equalizer under TargetType.EqualizerCrystal and id 0. The
		// collider assignment passes -1 where a team base passes its team id.
		Environments.Register(TargetType.EqualizerCrystal, 0, 0);
		Targets.RegisterWeapon(TargetType.EqualizerCrystal, 0, slot.weaponHolder.weapons);
		GameObjects.Register(TargetType.EqualizerCrystal, 0, slot.root);
		Anchors.Register(TargetType.EqualizerCrystal, 0, slot.rigidbody);
		Config.Register(TargetType.EqualizerCrystal, 0, slot.machineMap);
		Ammo.Register(TargetType.EqualizerCrystal, 0);
		Colliders.Assign(TargetType.EqualizerCrystal, 0, -1);
		yield return null;
	}

	/// <summary>
	/// Fills the slot from the layout bytes with a default Byte3 and a freshly loaded prefab. It
	/// deactivates the root so nothing shows before the spawn, then yields the spawner's enumerator
	/// so the caller waits for it to finish.
	/// </summary>
	private IEnumerator SpawnStructure(BaseSlot slot, int id, byte[] layoutData, TargetType targetType, int layer)
	{
		slot.layout = new TeamBaseLayout(layoutData, default(Byte3));
		slot.id = id;
		PrefabHandle handle = PrefabLoader.Load();
		slot.rigidbody = handle.body;
		slot.root = handle.root;
		slot.root.SetActive(false);
		yield return Spawner.Spawn(slot, targetType, layer);
	}

	/// <summary>
	/// Order matters here. The root is activated, every block gets teamBaseValue and the base is
	/// registered; only then is the cube root searched for. The spotter entity, activation, beam
	/// and shield all use that cube root, and the mirrored flag picks the activation argument, beam
	/// state and shield prefab.
	/// </summary>
	private void ActivateTeamBase(int teamId, int teamBaseValue)
	{
		bool mirrored = IsMirroredBase(teamId);
		BaseSlot baseSlot = teamBases[teamId];
		baseSlot.root.SetActive(true);
		ApplyToBlocks(baseSlot.machineMap.GetBlocks(), teamBaseValue);
		RegisterTeamBase(baseSlot, teamId);
		GameObject gameObject = FindCubeRoot(baseSlot.root);
		Transform transform = gameObject.transform;
		// The visual team component is TeamColor.Blue for both teams; the team id is set on the
		// spotter instead.
		VisualTeamComponent visualTeamComponent = new VisualTeamComponent
		{
			visualTeam = TeamColor.Blue
		};
		SpotterStructureImplementor spotter = gameObject.GetComponentInChildren<SpotterStructureImplementor>();
		spotter.ownerTeamId = teamId;
		int entityId = gameObject.GetInstanceID();
		object[] components = new object[]
		{
			spotter,
			visualTeamComponent
		};
		EntityFactory.BuildEntity<SpotterDescriptor>(entityId, components);
		SetBaseActive(mirrored, baseSlot);
		SwitchBeam(mirrored, transform);
		AttachShield(mirrored, transform, teamId);
		TeamLinks.Link(teamId, gameObject);
	}

	public static GameObject FindCubeRoot(GameObject root)
	{
		// Returns the game object of the first CubeInstance found on root or beneath it.
		// ActivateTeamBase activates root before calling this, which matters because the search
		// without includeInactive skips inactive objects.
		return root.GetComponentInChildren<CubeInstance>().gameObject;
	}

	/// <summary>
	/// Sets the same value on every block; an empty list changes nothing.
	/// </summary>
	private static void ApplyToBlocks(IList<BlockData> blocks, int value)
	{
		for (int i = 0; i < blocks.Count; i++)
		{
			blocks[i].SetValue(value);
		}
	}

	/// <summary>
	/// The team id serves as both the slot id and the registry id. Team 0 and the equalizer, which
	/// also uses id 0, are therefore told apart only by their TargetType.
	/// </summary>
	private void RegisterTeamBase(BaseSlot baseSlot, int teamId)
	{
		int id = teamId;
		baseSlot.id = id;
		Environments.Register(TargetType.TeamBase, teamId, id);
		Targets.RegisterWeapon(TargetType.TeamBase, id, baseSlot.weaponHolder.weapons);
		GameObjects.Register(TargetType.TeamBase, id, baseSlot.root);
		Anchors.Register(TargetType.TeamBase, id, baseSlot.rigidbody);
		Config.Register(TargetType.TeamBase, id, baseSlot.machineMap);
		Ammo.Register(TargetType.TeamBase, teamId);
		Colliders.Assign(TargetType.TeamBase, teamId, teamId);
	}

	/// <summary>
	/// The mirrored flag picks one of two prefab names. The shield is parented to the cube root at
	/// zero local position and identity rotation and starts with power off. It gets its owner team
	/// before its colliders are initialised, then becomes an entity whose id is the team id.
	/// </summary>
	private void AttachShield(bool mirrored, Transform parent, int teamId)
	{
		IGameObjectFactory factory = GameObjectFactory;
		string text;
		if (mirrored)
		{
			text = StringLookup.Get(115524186);
		}
		else
		{
			text = StringLookup.Get(115524194);
		}
		GameObject gameObject = factory.Build(text);
		gameObject.transform.SetParent(parent);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localRotation = Quaternion.identity;
		ShieldPowerState powerState = gameObject.GetComponent<ShieldPowerState>();
		powerState.powerState = false;
		FusionShieldImplementor shield = gameObject.GetComponent<FusionShieldImplementor>();
		shield.ownerTeamId = teamId;
		shield.InitializeColliders();
		EntityFactory.BuildEntity<FusionShieldDescriptor>(teamId, new object[]
		{
			powerState,
			shield
		});
	}

	private void SetBaseActive(bool mirrored, BaseSlot baseSlot)
	{
		// The activation service receives the negation of mirrored.
		BaseActivation.Activate(!mirrored, baseSlot.root);
	}

	private static void SwitchBeam(bool mirrored, Component cubeRoot)
	{
		BaseBeamTeamSwitcher switcher = cubeRoot.GetComponent<BaseBeamTeamSwitcher>();
		switcher.SwitchBeam(mirrored);
	}

	/// <summary>
	/// Reads the collider set for this team. The answer drives the activation argument, the beam
	/// switch and the shield prefab choice.
	/// </summary>
	private bool IsMirroredBase(int teamId)
	{
		return Colliders.IsLockTarget(teamId);
	}
}
