/// <summary>
/// Shows or hides each button entity's game object from two PlayerPrefs integer flags, and hides it
/// for good once it is pressed. Adding a view subscribes to its buttonPressed value and sets the
/// initial visibility, and removing it unsubscribes. A press looks the view up through the database
/// given to the entityViewsDB setter, so that setter must run before any press arrives.
/// </summary>
internal sealed class ButtonPressedEngine : Svelto.ECS.SingleEntityViewEngine<ButtonEntityView>, Svelto.ECS.IQueryingEntityViewEngine {
    public ButtonPressedEngine()
    {}

    private Svelto.ECS.IEntityViewsDB api;

    public Svelto.ECS.IEntityViewsDB GetEntityViewsDatabase()
    {
        return api;
    }

    public Svelto.ECS.IEntityViewsDB entityViewsDB
    {
        set => api = value;
    }

    public void Ready() {}

    protected override void Add(ButtonEntityView entityView)
    {
        entityView.component.buttonPressed.NotifyOnValueSet(OnButtonToggle);
        UpdateVisibility(entityView.button);
    }

    protected override void Remove(ButtonEntityView entityView)
    {
        entityView.component.buttonPressed.StopNotify(OnButtonToggle);
    }
    private void OnButtonToggle(int entityID, bool on)
    {
        // Only a true value acts, so a value set back to false leaves the button as it is.
        if (on == false) return;

        var entityView = api.QueryEntityView<ButtonEntityView>(entityID);

        // Storing 1 under this key is what UpdateVisibility checks, so the button also starts
        // hidden on later runs.
        UnityEngine.PlayerPrefs.SetInt(StringLookup.Get(115391395), ((1)));

        entityView.button.referencedGO.SetActive(false);
    }

    private void UpdateVisibility(ViewComponent2 button)
    {
        bool hasQueryParams = UnityEngine.PlayerPrefs.GetInt(StringLookup.Get(115391425)) == 1;
        bool hasDismissed = UnityEngine.PlayerPrefs.GetInt(StringLookup.Get(115391395)) == 1;
        // Either flag equal to 1 hides the button, so it shows only when both keys are missing or
        // hold another value.
        bool show = !hasQueryParams && !hasDismissed;
        
        button.referencedGO.SetActive(show);
    }
}
