/*
 * Inventory model offering change listeners, an item count, and lookups by index or
 * ItemDescriptor. It also provides availability and size checks by index, and an IEnumerator-based
 * Reload with a force flag.
 */
using System;
using System.Collections;

interface IInventoryModel
{
    void AddChangedListener(Action listener);

    void RemoveChangedListener(Action listener);

    int GetCount();

    InventoryItem GetItemByIndex(int index);

    InventoryItem GetItemByDescriptor(ItemDescriptor descriptor);

    bool IsItemAvailable(int index);

    bool IsItemOfSize(int index, ItemSize size);

    IEnumerator Reload(bool force);
}
