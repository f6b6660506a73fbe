/*
 * Declares infrastructure contracts for platform login, matchmaking, game-server connections,
 * event buses and progress reporting. Long-running work returns IEnumerator so a caller can step
 * it, for example as a Unity coroutine. Notifications travel through Action delegates that are
 * added and removed through matching method pairs. Several contracts also extend
 * Svelto.ES.Legacy.IComponent, so implementations can be handled as components.
 */
using System;
using System.Collections;
using System.Collections.Generic;

internal interface IPlatformAuthentication
{
    IEnumerator ReadyPlatform();
    bool VerifyPlatformReadyness();
    IEnumerator PreAuthenticate();
    IEnumerator RegisterNewUser(Login.RegisterNewUserDependency dependency);
    /// <summary>
    /// Two overloads exist: one takes an identifier and password, the other takes no arguments.
    /// </summary>
    IEnumerator AuthenticateExistingUser(string identifier, string password);
    IEnumerator AuthenticateExistingUser();
    IEnumerator CheckIdentifierAvailableDuringEntry(string identifier);
    IEnumerator CheckDisplayNameChangeFlag();
    IEnumerator ChangeDisplayName(string displayName);
}

internal interface IRegistrableComponent : Svelto.ES.Legacy.IComponent
{
    void Reset();
    void Register(IComponentBase component);
    void Unregister(IComponentBase component);
}

internal interface IMatchmakingService
{
    /// <summary>
    /// Each Subscribe or Add method here has a matching Unsubscribe or Remove method taking the
    /// same delegate type.
    /// </summary>
    void SubscribeToConnection(Action<bool> onConnection);
    void UnsubscribeFromConnection(Action<bool> onConnection);
    IEnumerator ConnectAsync();
    int GetPlayerCount();
    LinkInfo GetRoomAt(int index);
}

internal interface IPlayMakerRegistrar
{
    void RegisterRequests(Action<Type, Action<PlayMaker.IPlayMakerDataRequest>> register);
}

internal interface IAnswerHandler
{
    void HandleAnswer(AnswerData answer);
}

internal interface IPhotonConnection
{
    string GetServerAddress();
    string GetServerName();
    void Reconnect();
    void HandleOperationResponse(ExitGames.Client.Photon.OperationResponse response);
    void HandleFailure(bool disconnected, Exception exception);
    void HandleLobbyEvent(ConnectionInfo info);
}

internal interface IConnectionHandler
{
    /// <summary>
    /// The token is passed as raw bytes beside the host, port and NetworkConfig.
    /// </summary>
    void OnConnect(string host, int port, NetworkConfig config, byte[] token);
    void OnDisconnect();
    /// <summary>
    /// The event code is a byte, so it can take only the values 0 to 255.
    /// </summary>
    void SendEvent(byte eventCode, object content);
    /// <summary>
    /// The listener gets the code and the content of each event from the game server.
    /// </summary>
    void AddEventListener(Action<byte, object> listener);
}

/// <summary>
/// Extends IDisposable, so an event bus can be released with Dispose or a using statement.
/// </summary>
internal interface IEventBus : IDisposable
{
    void AddStartedHandler(Action handler);
    void RemoveStartedHandler(Action handler);
    void AddStoppedHandler(Action handler);
    void RemoveStoppedHandler(Action handler);
    bool IsRegistered();
    /// <summary>
    /// The three Subscribe overloads differ in how many data values the handler receives (none, one
    /// or two), and each constrains TListener to the matching listener interface; onError takes an
    /// Exception.
    /// </summary>
    void Subscribe<TListener>(Action onEvent, Action<Exception> onError) where TListener : IBasicEventListener;
    void Subscribe<TListener, TEventData>(Action<TEventData> onEvent, Action<Exception> onError) where TListener : IEventListenerWithData<TEventData>;
    void Subscribe<TListener, TData1, TData2>(Action<TData1, TData2> onEvent, Action<Exception> onError) where TListener : IEventListenerWithTwoData<TData1, TData2>;
    void Flush();
    void ClearHandlers();
}

internal interface IEventBusProvider
{
    IEventBus GetEventBus();
}

internal interface IDtuListener : IComponentBase, Svelto.ES.Legacy.IComponent
{
    void AddDtuHandler(Action<DtuEvent> handler);
    void RemoveDtuHandler(Action<DtuEvent> handler);
    void NotifyDtu(DtuEvent dtuEvent);
}

internal interface IDbvEventSource : ICharacterInputListener, IComponentBase, Svelto.ES.Legacy.IComponent
{
    void AddHandler(Action<CharacterInput> handler);
    void RemoveHandler(Action<CharacterInput> handler);
}

internal interface IHbyTicker : Svelto.Ticker.Legacy.ITickable, Svelto.Ticker.Legacy.ITickableBase
{
    /// <summary>
    /// Extends the Svelto legacy ticker interfaces, so beside SetItems, Start and Stop an
    /// implementation is also a tickable.
    /// </summary>
    void SetItems(List<CubeData> items);
    void Start();
    void Stop();
}

internal interface IFsaEventSource
{
    void SubscribeOnStart(Action<SessionInfo2> handler);
    void UnsubscribeOnStart(Action<SessionInfo2> handler);
    void SubscribeOnEnd(Action<SessionInfo2> handler);
    void UnsubscribeOnEnd(Action<SessionInfo2> handler);
    IEnumerator RunAsync();
}

internal interface IInputParameterSource
{
    T GetInputParameters<T>();
}

internal interface IResettableComponent : IComponentBase, Svelto.ES.Legacy.IComponent
{
    void Reset();
}

internal interface IDefinitionProvider
{
    DataDefinition GetDefinition();
}

internal interface IIdentifierProvider
{
    int GetNumericId();
}

internal interface IStreamSerializable
{
    /// <summary>
    /// Reads its data from a UnityEngine.BitStream; the contract has no matching write method.
    /// </summary>
    void ReadFromStream(UnityEngine.BitStream stream);
}

internal interface IProgressEvents
{
    void AddStartedHandler(Action handler);
    void RemoveStartedHandler(Action handler);
    /// <summary>
    /// The progress handler takes two int values and is added and removed in the same way as the
    /// started handler.
    /// </summary>
    void AddProgressHandler(Action<int, int> handler);
    void RemoveProgressHandler(Action<int, int> handler);
}
