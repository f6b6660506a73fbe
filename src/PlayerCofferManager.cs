/*
 * Builds two server requests and also holds a command that forwards presentation data, a crosshair
 * state holder and a minimal serialization base. Each request takes its input through Inject,
 * turns it into a byte-keyed parameter dictionary under a fixed operation code, and reads the
 * reply in ProcessResponse. ApplyPresentationCommand must receive its data through Inject before
 * Execute. CrosshairState subscribes to hit and crosshair events on framework initialization,
 * drops them on destruction, and fans its Notify calls out to registered listeners.
 */
using ExitGames.Client.Photon;
using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.IoC;
using Svelto.ServiceLayer;
using System;
using System.Collections.Generic;
using UnityEngine;

internal sealed class UpdateProfileRequest : RequestBase<MatchResult>, QueueJoinRequest, IServiceRequest<QueueJoinData>, IAnswerOnComplete<MatchResult>, IServiceRequest
{
  private QueueJoinData _data;

  public UpdateProfileRequest() : base(StringLookup.iiz(115367268), StringLookup.iiz(115367280), 0) {
    }

  protected override byte GetOperationCode()
  {
    return 0;
  }

  /// <summary>
  /// Publishes the client store on the message broker before storing the data, so subscribers see
  /// it even if the request is never sent.
  /// </summary>
  public void Inject(QueueJoinData data)
  {
    MessageBroker.GetInstance().Publish(data.clientStore);
    this._data = data;
  }

  protected override OperationRequest CreateOperationRequest()
  {
    // A null client store sends an empty player id rather than failing.
    string playerId = string.Empty;
    ClientStore clientStore = this._data.clientStore;
    if (clientStore != null)
      playerId = clientStore.GetPlayerId();
    // The byte capacity widens to int; six entries are added below.
    Dictionary<byte, object> dictionary = new Dictionary<byte, object>((byte) 6);
    dictionary.Add((byte) 2, (object) playerId);
    dictionary.Add((byte) 3, (object) this._data.eventBusState);
    dictionary.Add((byte) 4, (object) this._data.lobbyType);
    dictionary.Add((byte) 14, (object) this._data.queueIndex);
    dictionary.Add((byte) 30, (object) this._data.needsMapDownload);
    dictionary.Add((byte) 41, (object) this._data.modeKey);
    Dictionary<byte, object> parameters = dictionary;
    OperationRequest operationRequest = new OperationRequest()
    {
      OperationCode = this.GetOperationCode(),
      Parameters = parameters
    };
    return operationRequest;
  }

  /// <summary>
  /// Parameter 13 must unbox as int and 17 as double; any other boxed type throws
  /// InvalidCastException.
  /// </summary>
  protected override MatchResult ProcessResponse(OperationResponse response)
  {
    int code = (int) response.Parameters[(byte) 13];
    double value = (double) response.Parameters[(byte) 17];
    return new MatchResult(code, value);
  }

  /// <summary>
  /// Marks the reason as none and records the error code's name as the server reason; an Ok code
  /// returns here, so base failure handling runs only for other codes.
  /// </summary>
  protected override void OnFailed(Exception exception)
  {
    this.behaviour.reasonID = ServiceReasonCode.STR_REASON_CODE_NONE;
    LobbyError errorCode = (LobbyError) this.behaviour.errorCode;
    this.behaviour.serverReason = errorCode.ToString();
    if (errorCode == LobbyError.Ok)
      return;
    base.OnFailed(exception);
  }
}

internal sealed class ApplyPresentationCommand : IDispatchableCommandWithDependency, IDispatchableCommand, ICommand
{
  private WorldModel _renderer;
  private ApplyPresentationData _data;

  [Inject]
  internal WorldModel Renderer
  {
    private get => this._renderer;
    set => this._renderer = value;
  }

  public IDispatchableCommand Inject(object dependency)
  {
    // The as cast leaves _data null for any other type, and Execute then throws, so Inject must
    // receive ApplyPresentationData.
    this._data = dependency as ApplyPresentationData;
    return (IDispatchableCommand) this;
  }

  public void Execute()
  {
    this.Renderer.SetPresentation(this._data.presentation, this._data.target);
  }
}

internal sealed class SetNicknameRequest : PhotonRequestBase, ISetNicknameRequest, IServiceRequest<string>, IAnswerOnComplete, IServiceRequest
{
  /// <summary>
  /// Starts empty, so a request built without Inject sends an empty nickname rather than null.
  /// </summary>
  private string _nickname = string.Empty;

  public SetNicknameRequest() : base(StringLookup.iiz(115383550), StringLookup.iiz(115437852), 0)
  {
    }

  protected override byte GetOperationCode()
  {
    return 67;
  }

  public void Inject(string nickname)
  {
    this._nickname = nickname;
  }

  protected override OperationRequest CreateOperationRequest()
  {
    OperationRequest operationRequest = new OperationRequest();
    operationRequest.OperationCode = this.GetOperationCode();
    operationRequest.Parameters = new Dictionary<byte, object>(1);
    operationRequest.Parameters[(byte) 77] = (object) this._nickname;
    return operationRequest;
  }

  /// <summary>
  /// Nothing in the reply is read; completion alone is the result.
  /// </summary>
  protected override void ProcessResponse(OperationResponse response)
  {
  }
}

internal sealed class CrosshairState : IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
  private TargetGameObjectRegistry _aimingService;
  private ColliderSet _weaponService;
  private EnvironmentSet _inputService;
  private HitStateListenerEngine _hitService;
  private AiOrderCallbacks _crosshairService;
  private Vector3 _aimOffset;
  private int _shotCount;
  private bool _isScoping;
  /// <summary>
  /// Spread and Bloom are public fields that this class neither reads nor writes.
  /// </summary>
  public float Spread;
  public float Bloom;
  private FasterList<ICrosshairStateListener> _listeners = new FasterList<ICrosshairStateListener>();
  private FasterList<CrosshairType> _availableCrosshairs = new FasterList<CrosshairType>();
  private bool _isHitting;
  private CrosshairType _currentCrosshair;
  /// <summary>
  /// Starts with a no-op delegate so invoking it never hits null, even after every handler is
  /// removed.
  /// </summary>
  private Action _crosshairChanged = () => { };

  [Inject]
  public TargetGameObjectRegistry AimingService
  {
    private get => this._aimingService;
    set => this._aimingService = value;
  }

  [Inject]
  public ColliderSet WeaponService
  {
    private get => this._weaponService;
    set => this._weaponService = value;
  }

  [Inject]
  public EnvironmentSet InputService
  {
    private get => this._inputService;
    set => this._inputService = value;
  }

  [Inject]
  public HitStateListenerEngine HitService
  {
    private get => this._hitService;
    set => this._hitService = value;
  }

  [Inject]
  public AiOrderCallbacks CrosshairService
  {
    private get => this._crosshairService;
    set => this._crosshairService = value;
  }

  public void SetAimOffset(Vector3 aimOffset)
  {
    this._aimOffset = aimOffset;
  }

  public Vector3 GetAimOffset() => this._aimOffset;

  public int GetShotCount() => this._shotCount;

  public void SetShotCount(int shotCount)
  {
    this._shotCount = shotCount;
  }

  public bool GetIsScoping() => this._isScoping;

  public void SetIsScoping(bool isScoping)
  {
    this._isScoping = isScoping;
  }

  /// <summary>
  /// Pairs with OnFrameworkInitialized below; the two listeners stay registered between those
  /// calls.
  /// </summary>
  void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
  {
    this.HitService.UnregisterHitStateListener(new Action<AimHitState, float>(this.OnHitStateChanged));
    this.CrosshairService.UnregisterCrosshairListener(new Action<CrosshairType>(this.OnCrosshairChanged));
  }

  void IWaitForFrameworkInitialization.OnFrameworkInitialized()
  {
    this.HitService.RegisterHitStateListener(new Action<AimHitState, float>(this.OnHitStateChanged));
    this.CrosshairService.RegisterCrosshairListener(new Action<CrosshairType>(this.OnCrosshairChanged));
  }

  public void AddListener(ICrosshairStateListener listener) => this._listeners.Add(listener);

  public void RemoveListener(ICrosshairStateListener listener) => this._listeners.Remove(listener);

  /// <summary>
  /// The Notify methods only forward to listeners; they leave the stored shot count, scoping flag
  /// and Spread unchanged, which are set separately.
  /// </summary>
  public void NotifyShotCount(int shotCount)
  {
    for (int index = 0; index < this._listeners.Count; ++index)
      this._listeners[index].OnShotCountChanged(shotCount);
  }

  public void NotifyHitState(bool isHitting)
  {
    for (int index = 0; index < this._listeners.Count; ++index)
      this._listeners[index].OnHitStateChanged(isHitting);
  }

  public void NotifyScoping(bool isScoping)
  {
    for (int index = 0; index < this._listeners.Count; ++index)
      this._listeners[index].OnScopingChanged(isScoping);
  }

  public void NotifySpread(float spread)
  {
    for (int index = 0; index < this._listeners.Count; ++index)
    {
      ICrosshairStateListener listener = this._listeners[index];
      listener.OnSpreadChanged(spread);
    }
  }

  public CrosshairType GetCurrentCrosshair() => this._currentCrosshair;

  public FasterList<CrosshairType> GetAvailableCrosshairs() => this._availableCrosshairs;

  public bool GetIsHitting() => this._isHitting;

  /// <summary>
  /// Only SteadyHardware counts as hitting; the float argument is ignored.
  /// </summary>
  private void OnHitStateChanged(AimHitState hitState, float value)
  {
    this._isHitting = hitState == AimHitState.SteadyHardware;
  }

  /// <summary>
  /// Stores the new type before raising the change event, so handlers calling GetCurrentCrosshair
  /// see it.
  /// </summary>
  private void OnCrosshairChanged(CrosshairType crosshairType)
  {
    this._currentCrosshair = crosshairType;
    this._crosshairChanged();
  }

  public void AddCrosshairChangedHandler(Action handler)
  {
    this._crosshairChanged += handler;
  }

  public void RemoveCrosshairChangedHandler(Action handler)
  {
    this._crosshairChanged -= handler;
  }
}

internal class SerializableBase
{
  public int id;

  public SerializableBase()
  {
  }

  /// <summary>
  /// Deserialize is virtual, so a derived override runs here before the derived constructor's body.
  /// </summary>
  public SerializableBase(byte[] data) => this.Deserialize(data);

  /// <summary>
  /// The base form yields a single zero byte, and the base Deserialize ignores its input.
  /// </summary>
  public virtual byte[] Serialize() => new byte[1];

  public virtual void Deserialize(byte[] data)
  {
  }
}
