/*
 * Editor contract for a current ComponentView item and name, with CubeData handler setup,
 * selection reset, refresh and generic message handling.
 */
using Robocraft.GUI;

interface IComponentEditor
{
    ComponentView GetCurrentItem();
    string GetCurrentName();
    void SetCurrentName(string name);
    void SetHandler(CubeData data);
    void SetCurrentItem(ComponentView item);
    void ResetSelection();
    void Refresh();
    void HandleMessage(GenericComponentMessage message);
}
