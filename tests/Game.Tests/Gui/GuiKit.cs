/*
 * GuiScene stands in for what a running game holds around the GUI code. It makes and tracks
 * GameObjects, and as the IGameObjectFactory it clones prefabs registered by name. It registers
 * canned answers on the shared request channel's peer and creates one EnginesRoot on first use.
 * Static helpers use reflection to set, read or raise members by name and to send OnClick. Dispose
 * undoes this in order: it pumps frames until pending requests finish, removes the answers, stops
 * the default scheduler's tasks, disposes the root, destroys objects and resets the static
 * services, so each test holding a scene in a using declaration starts clean.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Svelto.ECS;
using Svelto.ECS.Schedulers.Unity;
using Svelto.Factories;
using ExitGames.Client.Photon;
using Svelto.Tasks;
using UnityEngine;
using Object = UnityEngine.Object;

// Glue for the GUI tests: the objects a scene/prefab would hold (and the factory building them), the
// engine's serialized-field wiring and messages, the network stand-in's answers, and the cleanup of
// the process-wide state the jobs touch.
sealed class GuiScene : IDisposable, IGameObjectFactory
{
    /// <summary>
    /// Holds only parentless objects and every clone from Build; children are not listed because
    /// Unity destroys them with their parent.
    /// </summary>
    readonly List<GameObject> _objects = new List<GameObject>();
    readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();
    /// <summary>
    /// Every registered operation code, in order, so Dispose can remove each registration from the
    /// process-wide peer.
    /// </summary>
    readonly List<byte> _answered = new List<byte>();
    EnginesRoot _root;

    /// <summary>Has the network stand-in answer the operation (until the scene is disposed).</summary>
    public void Answer(WebServicesOperationCode operation, Dictionary<byte, object> parameters)
    {
        // The answer ignores the request, so every call to this operation gets the same parameter
        // dictionary back.
        Answer((byte)operation, request => new OperationResponse { Parameters = parameters });
    }

    public void Answer(byte operation, Func<OperationRequest, OperationResponse> answer)
    {
        // The peer belongs to the shared channel instance, so this answer outlives the scene
        // unless Dispose removes it.
        PhotonRequestChannel.Instance.peer.RegisterAnswer(operation, answer);
        _answered.Add(operation);
    }

    /// <summary>A lobby room as the server sends it: no players, the given properties.</summary>
    public static ExitGames.Client.Photon.Hashtable Room(params string[] propertiesAndValues)
    {
        return RoomOf("room", propertiesAndValues);
    }

    /// <summary>
    /// Properties come as alternating name/value pairs; ("mode", "pit") gives one property mode =
    /// pit, and an odd count throws at i + 1. Each of six looked-up keys gets an empty nested
    /// table, and the type entry is always "room".
    /// </summary>
    public static ExitGames.Client.Photon.Hashtable RoomOf(string roomId, params string[] propertiesAndValues)
    {
        ExitGames.Client.Photon.Hashtable room = new ExitGames.Client.Photon.Hashtable();
        foreach (int key in new[] { 115377941, 115377963, 115377996, 115377986, 115378018, 115378035 })
            room[StringLookup.iiz(key)] = new ExitGames.Client.Photon.Hashtable();
        ExitGames.Client.Photon.Hashtable properties = new ExitGames.Client.Photon.Hashtable();
        for (int i = 0; i < propertiesAndValues.Length; i += 2)
            properties[propertiesAndValues[i]] = propertiesAndValues[i + 1];
        room[StringLookup.iiz(115378029)] = properties;
        room[StringLookup.iiz(115378160)] = roomId;
        room[StringLookup.iiz(115377925)] = "room";
        return room;
    }

    public GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // Deactivating before any component is added keeps Awake from running until the caller
        // activates the object.
        if (!active) go.SetActive(false);
        if (parent != null) go.transform.parent = parent.transform;
        else _objects.Add(go);
        return go;
    }

    public T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>Adds T to an inactive object, wires its serialized fields, then activates it (Awake runs).</summary>
    public T Wired<T>(GameObject parent, params object[] fieldsAndValues) where T : Component
    {
        // The object starts inactive so that AddComponent does not run Awake before the serialized
        // fields below are set.
        GameObject go = Make(typeof(T).Name, parent, false);
        T component = go.AddComponent<T>();
        // Arguments alternate field name and value; each name goes through Set, so fields declared
        // in base classes are found too.
        for (int i = 0; i < fieldsAndValues.Length; i += 2)
            Set(component, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
        go.SetActive(true);
        return component;
    }

    public void Prefab(string name, GameObject prefab)
    {
        // A second registration under the same name replaces the first.
        _prefabs[name] = prefab;
    }

    public GameObject Build(string prefabName)
    {
        // An unregistered name throws KeyNotFoundException.
        return Build(_prefabs[prefabName]);
    }

    public GameObject lastBuilt;
    public readonly List<GameObject> built = new List<GameObject>();

    public GameObject Build(GameObject prefab)
    {
        // Unity names the clone after the prefab with "(Clone)" appended; lastBuilt and built let
        // tests find what a factory under test created.
        lastBuilt = Object.Instantiate(prefab);
        _objects.Add(lastBuilt);
        built.Add(lastBuilt);
        return lastBuilt;
    }

    public EnginesRoot Root
    {
        // The root exists only once something reads Root, and Dispose disposes it only in that
        // case.
        get { return _root ?? (_root = new EnginesRoot(new UnitySumbmissionEntityViewScheduler())); }
    }

    public static void Frames(int count = 1, float deltaTime = 0.02f)
    {
        FrameLoop.Run(count, deltaTime);
    }

    /// <summary>
    /// A Type target means static members and a null owner. Walking BaseType with DeclaredOnly
    /// reaches private fields of base classes, which a single lookup would miss. Fields are tried
    /// before properties at each level.
    /// </summary>
    public static void Set(object target, string member, object value)
    {
        for (Type t = target is Type st ? st : target.GetType(); t != null; t = t.BaseType)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            object owner = target is Type ? null : target;
            FieldInfo field = t.GetField(member, all);
            if (field != null) { field.SetValue(owner, value); return; }
            PropertyInfo property = t.GetProperty(member, all);
            if (property != null) { property.SetValue(owner, value); return; }
        }
        throw new MissingMemberException(target.ToString(), member);
    }

    /// <summary>Raises an event that nothing in the program raises yet.</summary>
    public static void Raise(object source, string delegateField, params object[] args)
    {
        // Unlike Set, this does a single lookup without walking base classes. A missing field, or
        // a delegate with no subscribers, ends in a NullReferenceException, and the args must
        // match the delegate's parameters.
        Type type = source as Type ?? source.GetType();
        FieldInfo field = type.GetField(delegateField, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        ((Delegate)field.GetValue(source is Type ? null : source)).DynamicInvoke(args);
    }

    /// <summary>
    /// Instance fields only, read from the object's own class upward; a Type target or a property
    /// is not supported.
    /// </summary>
    public static T Get<T>(object target, string member)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            FieldInfo field = t.GetField(member, all);
            if (field != null) return (T)field.GetValue(target);
        }
        throw new MissingMemberException(target.ToString(), member);
    }

    public static FriendRecord Player(string name, int playerId, int team)
    {
        // Only the name, its upper-case form, the team and the player id vary. Every other
        // argument is empty, zero, false or null.
        return new FriendRecord(name, name.ToUpper(), "", null, 0, false, "", 0, 0, team, null, "", null, false, "", "", null, playerId, null, null);
    }

    public static void Battle(params FriendRecord[] players)
    {
        Dictionary<string, FriendRecord> byName = new Dictionary<string, FriendRecord>();
        // A later player with the same name replaces the earlier one.
        foreach (FriendRecord player in players) byName[player.Name] = player;
        BattleStateStore.players = new Svelto.DataStructures.ReadOnlyDictionary<string, FriendRecord>(byName);
    }

    /// <summary>The UI kit sends OnClick to the clicked object's scripts.</summary>
    public static void Click(Component target)
    {
        // Looks the method up by name alone, so a class with overloaded OnClick methods would make
        // GetMethod throw.
        target.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, null);
    }

    public static void Login(string username)
    {
        Set(typeof(Authentication.User), "Username", username);
    }

    public void Dispose()
    {
        // Lets the requests still waiting on the shared network channel get their answers before the tasks stop.
        Frames(3);
        // Gives up after 60 more frames, so a request that never gets an answer cannot hang the
        // test run.
        for (int i = 0; i < 60 && Get<System.Collections.IList>(PhotonRequestChannel.Instance, "_pending").Count > 0; i++)
            Frames();
        // Answers are removed only after the wait above, because the pending requests still need
        // them.
        foreach (byte operation in _answered)
            PhotonRequestChannel.Instance.peer.RemoveAnswer(operation);
        TaskRunner.Instance.StopAndCleanupAllDefaultSchedulerTasks();
        if (_root != null) _root.Dispose();
        foreach (GameObject go in _objects)
            if (go != null) Object.Destroy(go);
        // These objects were not made through the scene, so they are found by type instead of
        // through _objects.
        foreach (SubmissionBehaviour b in Object.FindObjectsOfType<SubmissionBehaviour>())
            Object.Destroy(b.gameObject);
        // Static services are set back to their defaults so state from one test does not reach the
        // next.
        GameModeService.Configure(default(GameModeType), LobbyType.None, false, false, false);
        BattleStateStore.players = null;
        ErrorDialogueService.ResetQueue();
        ClientCache.Friends = null;
        new GameModeSelectionRequestImpl().Initialize();
        Login(null);
    }
}
