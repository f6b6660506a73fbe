/*
 * Loads, from a service request, the game modes that have at least one allowed map, and exposes
 * them as one section with a row per mode. LoadItems runs LoadModesSequence on the task runner.
 * That sequence drives LoadItemsRoutine, then calls onLoaded or onFailed depending on what the
 * routine yielded last.
 */
using Services.Web;
using Svelto.ServiceLayer;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal sealed class CustomModeDataSource : DataSourceBase
{
    private System.Collections.Generic.Dictionary<GameModeType, System.Collections.Generic.List<string>> _allowedMaps;

    private readonly Svelto.ServiceLayer.IServiceRequestFactory _requestFactory;

    internal CustomModeDataSource(Svelto.ServiceLayer.IServiceRequestFactory requestFactory)
    {
        this._requestFactory = requestFactory;
        this._allowedMaps = new System.Collections.Generic.Dictionary<GameModeType, System.Collections.Generic.List<string>>();
    }

    /// <summary>
    /// Only section 0 has rows; any other section reports zero.
    /// </summary>
    public override int GetCount(int section)
    {
        int result;
        if (section == 0) {
            result = this._allowedMaps.Count;
        } else {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Only GameModeType is served; column is ignored. Other types, or an index outside 0..Count-1,
    /// give default. The key is found by stepping the dictionary enumerator index+1 times: for
    /// index 2, MoveNext runs once before the loop and twice inside, landing on the third key in
    /// enumeration order.
    /// </summary>
    public override T GetValue<T>(int index, int column)
    {
        System.Type typeFromHandle = typeof(T);
        if (typeFromHandle == typeof(GameModeType)) {
            if (index < 0 || index >= this._allowedMaps.Count) {
                return default(T);
            }
            IEnumerator enumerator = this._allowedMaps.GetEnumerator();
            enumerator.MoveNext();
            for (int i = 0; i < index; i++) {
                enumerator.MoveNext();
            }
            return (T)((object)System.Convert.ChangeType(((System.Collections.Generic.KeyValuePair<GameModeType, System.Collections.Generic.List<string>>)enumerator.Current).Key, typeFromHandle));
        }
        return default(T);
    }

    public override void LoadItems(System.Action onLoaded, System.Action<Svelto.ServiceLayer.ServiceBehaviour> onFailed)
    {
        Svelto.Tasks.TaskRunner.Instance.Run(this.LoadModesSequence(onLoaded, onFailed));
    }

    public override System.Collections.IEnumerator LoadItemsRoutine()
    {
        AllowedMapsRequest request = this._requestFactory.Create<AllowedMapsRequest>();
        TaskService<CustomGamesAllowedMapsData> task = IAnswerOnCompleteExt.AsTask<CustomGamesAllowedMapsData>((IAnswerOnComplete<CustomGamesAllowedMapsData>)request);
        yield return task;
        if (!task.succeeded) {
            // The failure behaviour is yielded as the last value so LoadModesSequence can read it
            // from Current.
            yield return task.behaviour;
            yield break;
        }
        // A new dictionary is built only on success; on failure the earlier contents stay in
        // place. Modes with an empty map list are dropped, so a response of {A: [x], B: []} keeps
        // only A.
        this._allowedMaps = new System.Collections.Generic.Dictionary<GameModeType, System.Collections.Generic.List<string>>();
        CustomGamesAllowedMapsData allowedMapsData = task.result;
        foreach (System.Collections.Generic.KeyValuePair<GameModeType, System.Collections.Generic.List<string>> keyValuePair in allowedMapsData.AllowedMaps) {
            System.Collections.Generic.List<string> maps = keyValuePair.Value;
            if (maps.Count > 0) {
                this._allowedMaps.Add(keyValuePair.Key, maps);
            }
        }
        this.NotifyDataChanged();
        // Yielding null last is what LoadModesSequence reads as success.
        yield return null;
    }

    private System.Collections.IEnumerator LoadModesSequence(System.Action onLoaded, System.Action<Svelto.ServiceLayer.ServiceBehaviour> onFailed)
    {
        System.Collections.IEnumerator loading = this.LoadItemsRoutine();
        yield return loading;
        // The check relies on Current still holding the routine's last yielded value after the
        // routine has finished.
        object result = loading.Current;
        if (result == null) {
            onLoaded();
            // NotifyDataChanged runs a second time here, as LoadItemsRoutine already ran it.
            this.NotifyDataChanged();
        } else {
            // The cast uses as, so onFailed receives null if the last value is not a
            // ServiceBehaviour.
            onFailed(result as Svelto.ServiceLayer.ServiceBehaviour);
        }
    }
}
