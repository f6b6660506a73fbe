/*
 * Drives automatic health regeneration for every machine in the ECS entity database. Ready
 * allocates a per-frame loop and starts an async settings fetch. That fetch sets the regen delays
 * and decides, from health settings and game mode settings, whether to start the loop or to drop
 * the event subscriptions. Each frame the loop counts down each machine's regen delay and recovery
 * timer; once a machine is eligible, it heals the owner in 0.1-second ticks through a
 * RepairCommand. Machine-destroyed, target-detected and stun events send a machine back to the
 * start of its delay, while a shield-queue event sets its recovery timer.
 */
using CaptureTheFlag;
using Simulation.Hardware.Weapons;
using Simulation.SinglePlayerModes;
using Svelto.Command;
using Svelto.Context;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using System.Collections;
using System.Collections.Generic;
using TutorialMode.Services;
using UnityEngine;
using Utility;

sealed class HealthRegenEngine : IInitialize, IWaitForFrameworkDestruction, IQueryingEntityViewEngine
{
    [Inject]
    internal ICommandFactory CommandFactory2
    {
        private get => _commandFactory;
        set => _commandFactory = value;
    }

    [Inject]
    internal IServiceRequestFactory RequestFactory2
    {
        private get => _serviceRequestFactory;
        set => _serviceRequestFactory = value;
    }

    [Inject]
    internal FrameClock ProximityQuery
    {
        private get => _proximityQuery;
        set => _proximityQuery = value;
    }

    [Inject]
    internal MachineEvents MachineEvents2
    {
        private get => _machineEvents;
        set => _machineEvents = value;
    }

    [Inject]
    internal IDamageReporter TargetingService2
    {
        private get => _targetingService;
        set => _targetingService = value;
    }

    [Inject]
    internal EventQueue ShieldEvents
    {
        private get => _shieldEvents;
        set => _shieldEvents = value;
    }

    [Inject]
    internal StunObserver StunObserver2
    {
        private get => _stunObserver;
        set => _stunObserver = value;
    }

    [Inject]
    internal ArmorEvents ArmorEvents2
    {
        private get => _armorEvents;
        set => _armorEvents = value;
    }

    [Inject]
    internal IServiceHub SettingsRequestFactory
    {
        get => _settingsRequestFactory;
        set => _settingsRequestFactory = value;
    }

    /// <summary>
    /// Set by the ECS framework; every machine lookup in this engine goes through it.
    /// </summary>
    public IEntityViewsDB entityViewsDB { set => _Entitydb = value; }
    private IEntityViewsDB Entitydb()
    {
        return _Entitydb;
    }

    public void Ready()
    {
       // The per-frame routine is only allocated here. ShouldRegenHearth starts it later, and only
       // if the settings turn regeneration on.
       _updateRoutine = TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumeratorProvider(RegenStartDelay)
            .SetScheduler(StandardSchedulers.coroutineScheduler);
        TaskRunner.Instance.Run(ShouldRegenHearth());
    }

    public void OnDependenciesInjected()
    {
        // The destroyed, target-detected and stun callbacks interrupt regen through
        // StopBarrierRegen. The shield queue callback sets the recovery timer, and the armor
        // callback only caches the maximum values.
        MachineEvents2.ObserveMachineDestroyed(OnTakeDamage);
        MachineEvents2.ObserveTargetDetected(OnTargetDetected);
        ShieldEvents.AddListener(OnPlayerMachineDestroyed);
        ArmorEvents2.ObserveMaxHealthChange(OnMaxHealthChange);
        StunObserver2.AddAction(OnResetHealthSettings);
    }

    IEnumerator ShouldRegenHearth()
    {
        var communicator = RequestFactory2.Create<HealthSettingsRequest>();
        TaskService<AutoRegenHealthSettingsData> taskService = communicator.AsTask();
        yield return taskService;
        // Stays false if the health settings request fails. In that case the delay fields keep
        // their defaults (2 s before regen, 3 s to full), and only the mode settings below can
        // turn regeneration on.
        bool shouldRegenHearth = false;
        if (taskService.succeeded)
        {
            AutoRegenHealthSettingsData settingsData = taskService.result;
            _secsDelayBeforeRegen = settingsData.secondsToWaitForHeal;
            _secsToFullRegen = settingsData.secondsToFullHeal;
            shouldRegenHearth = settingsData.enableAutoHeal;
        }
        else
        {
            var behaviour = taskService.behaviour;
            Console.LogError("Failed to get regenhealth settings-service" + behaviour.exceptionThrown);
            ErrorDialogueService.ShowError(behaviour);
        }

        // When ShouldQueryModeSettings allows it, the game mode settings replace the health
        // settings flag. If the start request fails, the health settings flag stands.
        if (ShouldQueryModeSettings())
        {
            var startRequest = RequestFactory2.Create<IBkvServiceRequest>();
            TaskService<GameStartResult> startTaskService = startRequest.AsTask();
            yield return startTaskService;
           
            if (startTaskService.succeeded)
            {
                GameStartResult startResult = startTaskService.result;
                // Reached only for custom games on default rules. The live mode request wins, and
                // the start result's custom settings are the fallback if it fails.
                if (GameModeService.IsCustomGame())
                {
                    TaskService<GameModeResult> modeTaskService = SettingsRequestFactory.Create<GameModeRequest2>().AsTask();
                    yield return modeTaskService;

                    if (modeTaskService.succeeded)
                    {
                        shouldRegenHearth = modeTaskService.result.autoRegenEnabled;
                    }
                    else
                    {
                        shouldRegenHearth = startResult.customModeSettings.autoRegenEnabled;
                    }
                }
                else
                {
                    shouldRegenHearth = startResult.defaultModeSettings.autoRegenEnabled;
                }
            }
            else
            {
                var behaviour = startTaskService.behaviour;
                Console.LogError("Failed to get regenhealth settings-service" + behaviour.exceptionThrown);
            }
        }
        
        // The per-frame loop is started only here. When the flag is false, every listener except
        // the target-detected one is removed instead.
        if (shouldRegenHearth)
        {
            _updateRoutine.Start();
        }
        else
        {
            StopListening();
        }
    }

    /// <summary>
    /// True for a custom game on default rules, or for any non-custom game other than Campaign and
    /// TestMode. For example, a custom game with custom rules active returns false, which leaves
    /// the health settings flag as the only input.
    /// </summary>
    static bool ShouldQueryModeSettings()
    {
        GameModeType gameMode = GameModeService.GetGameModeType();
        bool isCustomGame = GameModeService.IsCustomGame();
        bool isNotCustomGame = !isCustomGame;
        bool customGameWithDefaultRules = isCustomGame && !GameModeService.IsCustomRulesActive();
        return customGameWithDefaultRules || isNotCustomGame && gameMode != GameModeType.Campaign && gameMode != GameModeType.TestMode;
    }

    public void OnFrameworkDestroyed()
    {
        _updateRoutine.Stop();
        StopListening();
    }

    void StopListening()
    {
        MachineEvents2.StopObservingMachineDestroyed(OnTakeDamage);
        ShieldEvents.RemoveListener(OnPlayerMachineDestroyed);
        ArmorEvents2.StopObservingMaxHealthChange(OnMaxHealthChange);
        StunObserver2.RemoveAction(OnResetHealthSettings);
    }

    void OnMaxHealthChange(float maxHP, float maxBarrierHp)
    {
        _maxHp = maxHP;
        _maxBarrierHp = maxBarrierHp;
    }

    /// <summary>
    /// Runs once per frame on the coroutine scheduler and passes that frame's deltaTime to every
    /// MachineView3. It never ends by itself; OnFrameworkDestroyed stops it.
    /// </summary>
    IEnumerator RegenStartDelay()
    {
        while (true)
        {
            var machines = Entitydb().QueryEntityViewsAsArray<MachineView3>(out int entityCount);
            for (int i = 0; i < entityCount; i++)
            {
                HandleRegenStart(machines[i], Time.deltaTime);
            }

            yield return null;
        }
    }

    /// <summary>
    /// A machine is eligible while its recovery timer is running or once its delay has elapsed. For
    /// example, with the 2 s default delay and no recovery timer, healing starts about 2 s after
    /// the last interrupt.
    /// </summary>
    void HandleRegenStart(MachineView3 v, float deltaTime)
    {
        var h = v.healthData;

        // The delay keeps falling past zero, so once it has elapsed, regen runs every frame until
        // StopBarrierRegen sets it back to _secsDelayBeforeRegen.
        h.SetRegenDelay(h.GetRegenDelay() - deltaTime);

        if (h.GetRecoveryTimer() > 0f)
        {
            h.SetRecoveryTimer(h.GetRecoveryTimer() - deltaTime);
        }

        if (h.GetRecoveryTimer() > 0f || h.GetRegenDelay() <= 0f)
        {
            var ownerMachineId = v.collidBound.ownerMachineId;
            if (!TargetingService2.isPowerRelicActiveFor(TargetType.Player, ownerMachineId))
            {
                HandleHealthRegen(deltaTime, v);
            }
            else
            {
                // While a power relic is active for the owner, the heal state is zeroed, so a
                // fresh cycle starts once it ends.
                h.SetHealAmount(0);
                h.SetRegenTimeLeft(0f);
            }
        }
    }

    void OnPlayerMachineDestroyed(ZoneParameters zoneParameters)
    {
        // The event's Width field is used as the machine's entity id.
        if (Entitydb().TryQueryEntityView(zoneParameters.Width, out MachineView3 healthView))
        {
            // AI-owned machines in Campaign get no recovery timer. All others get one seeded from
            // _maxHp; when that value is positive, the machine becomes eligible at once and its
            // cycle length is taken from _maxBarrierHp.
            if (healthView.collidBound.ownedByAi && GameModeService.GetGameModeType() == GameModeType.Campaign)
            {
                healthView.healthData.SetRecoveryTimer(0);
            }
            else
            {
                healthView.healthData.SetRecoveryTimer(_maxHp);
            }
        }
    }

    void OnResetHealthSettings(ref MachineStunnedData machineStunnedData)
    {
        // Only becoming stunned interrupts regen; an event with isStunned false is ignored.
        if (machineStunnedData.isStunned)
        {
            var machineId = machineStunnedData.machineId;
            if (Entitydb().TryQueryEntityView(machineId, out MachineView3 healthView))
            {
                StopBarrierRegen(healthView);
            }
        }
    }

    void OnTakeDamage(MachineDestroyedEvent destroyedEvent)
    {
        if (Entitydb().TryQueryEntityView(destroyedEvent.targetMachineId, out MachineView3 healthView))
        {
            StopBarrierRegen(healthView);
        }
    }

    /// <summary>
    /// Restarts the delay from _secsDelayBeforeRegen, clears the current cycle and raises the
    /// interrupted flag. The recovery timer is left alone, so a running timer still keeps the
    /// machine eligible.
    /// </summary>
    void StopBarrierRegen(MachineView3 v)
    {
        var healthData = v.healthData;
        healthData.SetRegenDelay(_secsDelayBeforeRegen);
        healthData.SetHealAmount(0);
        healthData.SetRegenTimeLeft(0);
        v.healthData.GetRegenInterrupted().value = true;
    }

    /// <summary>
    /// Spreads the owner's remaining heal over the regen time left: every 0.1 s it heals
    /// ceil(remaining × tick / timeLeft). For example, timeLeft 2.0, tick 0.1 and remaining 500
    /// give 500 / 20 = 25. As timeLeft reaches its 0.01 floor, the share (500 / 0.1 = 5000) is
    /// capped at 500.
    /// </summary>
    void HandleHealthRegen(float deltaTime, MachineView3 v)
    {
        var h = v.healthData;
        if (h.GetRegenTimeLeft() <= 0f)
        {
            // A new cycle lasts _maxBarrierHp seconds while the recovery timer runs, and
            // _secsToFullRegen seconds (3 by default) otherwise.
            h.SetRegenTimeLeft(h.GetRecoveryTimer() > 0f ? _maxBarrierHp : _secsToFullRegen);
            h.SetTickTime(0f);
        }
        else
        {
            h.SetRegenTimeLeft(h.GetRegenTimeLeft() - deltaTime);
        }

        // The 0.01 floor keeps deltaPercent's divisor input, and so deltaPercent itself, above
        // zero.
        h.SetRegenTimeLeft(System.Math.Max(h.GetRegenTimeLeft(), 0.01f));
        h.SetTickTime(h.GetTickTime() + deltaTime);

        if (h.GetTickTime() >= 0.1f)
        {
            var ownerMachineId = v.collidBound.ownerMachineId;
            var maxRemainingToTake = TargetingService2.GetMaxFromPlayerType(TargetType.Player, ownerMachineId);
            var deltaPercent = h.GetRegenTimeLeft() / h.GetTickTime();
            h.SetHealAmount((int)System.Math.Ceiling(maxRemainingToTake / deltaPercent));
            h.SetHealAmount((int)System.Math.Ceiling(System.Math.Min(h.GetHealAmount(), maxRemainingToTake)));
            InflictHeal(ownerMachineId, h.GetHealAmount());
            h.SetTickTime(0f);
        }
    }

    /// <summary>
    /// Interrupts the target's regen whether isDetected is true or false.
    /// </summary>
    void OnTargetDetected(int machineId, int targetId, bool isDetected)
    {
        if (Entitydb().TryQueryEntityView(targetId, out MachineView3 healthView))
        {
            StopBarrierRegen(healthView);
        }
    }

    /// <summary>
    /// Each request is capped at 10,000,000 HP. FrameClock fills the shared list with heal targets,
    /// and no repair command is built if the list comes back empty.
    /// </summary>
    void InflictHeal(int targetMachineId, int totalHp)
    {
        _damageInfoList.Clear();
        ProximityQuery.GetAvailableHealth(targetMachineId, totalHp > 10_000_000 ? 10_000_000 : totalHp,
            ref _damageInfoList);
        if (_damageInfoList.Count > 0)
        {
            var healData = new RepairCommandData(targetMachineId, _damageInfoList, TargetType.Player, TargetType.Player);
            var healCommand = CommandFactory2.Build<RepairCommand>();
            healCommand.Inject(healData);
            healCommand.Execute();
        }
    }

    /// <summary>
    /// Shared across InflictHeal calls and cleared at the start of each one.
    /// </summary>
    List<HitTarget> _damageInfoList = new List<HitTarget>();
    IServiceRequestFactory _serviceRequestFactory;
    ICommandFactory _commandFactory;
    IEntityViewsDB _Entitydb;
    FrameClock _proximityQuery;
    MachineEvents _machineEvents;
    IDamageReporter _targetingService;
    EventQueue _shieldEvents;
    StunObserver _stunObserver;
    ArmorEvents _armorEvents;
    IServiceHub _settingsRequestFactory;
    ITaskRoutine _updateRoutine;

    /// <summary>
    /// Defaults that stay in use until the health settings request succeeds.
    /// </summary>
    float _secsToFullRegen = 3.0f;
    float _secsDelayBeforeRegen = 2.0f;
    /// <summary>
    /// OnMaxHealthChange replaces both values. _maxHp seeds the recovery timer, and _maxBarrierHp
    /// sets the cycle length while that timer runs.
    /// </summary>
    float _maxHp = 20.0f;
    float _maxBarrierHp = 1.0f;
}
