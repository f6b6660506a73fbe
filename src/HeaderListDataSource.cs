/*
 * Fetches an array of header records through a service request and exposes them as a
 * single-section list source. On success, LoadItems copies the array, clears the cached header
 * item list and then signals a change. LoadItemsRoutine wraps the same call so a coroutine can
 * wait for it. Until a response arrives, counts are zero and values are default.
 */
using Robocraft.GUI;
using Svelto.ServiceLayer;
using System;
using System.Collections;
using UnityEngine;
using Utility;

internal sealed class HeaderListDataSource : DataSourceBase
{
    private readonly System.Collections.Generic.List<Robocraft.GUI.ExpandeableListHeaderData> _headerItems = new System.Collections.Generic.List<Robocraft.GUI.ExpandeableListHeaderData>();
    private HeaderDto[] _headers;
    private readonly AnswerServices _services;

    public HeaderListDataSource(AnswerServices services)
    {
        this._services = services;
    }

    public override int GetCount(int section)
    {
        if (section == 0) {
            if (this._headers == null) {
                return 0;
            }
            return this._headerItems.Count;
        }
        return 0;
    }

    /// <summary>
    /// Returns default until headers have arrived; otherwise ValidateIndex runs before the item
    /// list is read. Only ExpandeableListHeaderData is served, and a failed conversion is logged
    /// and becomes default.
    /// </summary>
    public override T GetValue<T>(int index, int column)
    {
        if (this._headers == null) {
            return default(T);
        }
        this.ValidateIndex(index, column);
        T value = default(T);
        if (typeof(T) == typeof(Robocraft.GUI.ExpandeableListHeaderData)) {
            Robocraft.GUI.ExpandeableListHeaderData expandeableListHeaderData = this._headerItems[index];
            try {
                value = (T)((object)Convert.ChangeType(expandeableListHeaderData, typeof(T)));
            } catch {
                Utility.Console.LogError(StringLookup.iiz(115463699));
                value = default(T);
            }
        }
        return value;
    }

    public override void LoadItems(System.Action onLoaded, System.Action<ServiceBehaviour> onFailed)
    {
        ServiceRequest request = ((Svelto.ServiceLayer.IServiceRequestFactory)(object)this._services).Create<ServiceRequest>();
        // The success path stores the headers before NotifyDataChanged runs, so anything NotifyDataChanged triggers sees the
        // new data.
        request.SetAnswer(new Svelto.ServiceLayer.ServiceAnswer<HeaderDto[]>(delegate (HeaderDto[] headers) {
            this.StoreHeaders(headers, onLoaded);
            this.NotifyDataChanged();
        }, delegate (Svelto.ServiceLayer.ServiceBehaviour behaviour) {
            onFailed(behaviour);
        })).Execute();
    }

    public override System.Collections.IEnumerator LoadItemsRoutine()
    {
        bool isDone = false;
        // Both callbacks set isDone, so the loop also ends on failure. A failure is only logged
        // with this type's name and is not passed on.
        this.LoadItems(delegate {
            isDone = true;
        }, delegate (Svelto.ServiceLayer.ServiceBehaviour behaviour) {
            Utility.Console.Log(StringLookup.iiz(115350691) + this.GetType().Name);
            isDone = true;
        });
        // Polls once per frame until either callback has fired.
        while (!isDone) {
            yield return null;
        }
    }

    private void StoreHeaders(HeaderDto[] headers, System.Action onStored)
    {
        // The array is cloned so later changes to the caller's array do not reach this source. The
        // clone is shallow, so the records themselves are shared.
        this._headers = (HeaderDto[])headers.Clone();
        this.ClearHeaderItems();
        // onStored, which is the caller's onLoaded, runs here, after the clear and before
        // NotifyDataChanged.
        onStored();
    }

    private void ClearHeaderItems()
    {
        this._headerItems.Clear();
    }
}
