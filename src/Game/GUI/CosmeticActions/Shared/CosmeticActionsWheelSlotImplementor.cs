/*
 * Backs one slot of a cosmetic-actions wheel in Unity with NGUI. It hands the slot's inspector-set
 * objects to systems as properties: the empty, filled and selected visuals, the delete button,
 * sprite, label and hover sounds. It also turns button clicks into Svelto notifications tagged
 * with an entity id. Awake collects the buttons and subscribes the click handlers. Initialize
 * creates the notifiers those handlers write to, so it must run before the first click arrives.
 */
namespace Game.GUI.CosmeticActions.Shared
{
    using Svelto.ECS;
    using UnityEngine;

    internal class CosmeticActionsWheelSlotImplementor :MonoBehaviour, ProfileData, ProfileStats
    {
        [SerializeField] private CosmeticActionSlot _slotIndex;
        [SerializeField] private GameObject _emptySlot;
        [SerializeField] private GameObject _activeSlot;
        [SerializeField] private GameObject _selectedSlot;
        [SerializeField] private UIButton _deleteContentButton;
        [SerializeField] private UISprite _sprite;
        [SerializeField] private UILabel _actionNameText;
        [SerializeField] private UIButtonSounds _hoverSounds;

        private GameObject _deleteSlotButtonGO;
        private UIButton[] _activeSlotButtons;

        /// <summary>
        /// Every notifier carries the same entityId. IsEmpty and EmotigramsDataIndex are only
        /// stored here for systems to read back.
        /// </summary>
        public void Initialize(int entityId, bool isEmpty, int dataIndex)
        {
            Selected = new DispatchOnChange<bool>(entityId);
            ButtonClick = new DispatchOnChange<bool>(entityId);
            DeleteSlotContentClick = new DispatchOnChange<bool>(entityId);

            IsEmpty = isEmpty;
            EmotigramsDataIndex = dataIndex;
        }

        #region IWheelSlot implementation

        public CosmeticActionSlot ActionSlot
        {
            get { return _slotIndex; }
        }

        public bool EmptyGameObjectActive
        {
            set { _emptySlot.SetActive(value); }
        }

        public bool FullGameObjectActive
        {
            set { _activeSlot.SetActive(value); }
        }

        public bool SelectedSlotGameObjectActive
        {
            set { _selectedSlot.SetActive(value); }
        }

        public bool DeleteSlotButtonGameObjectActive
        {
            // _deleteSlotButtonGO is assigned in Awake only when a delete button is set in the
            // inspector, so this setter needs that button to be present.
            set { _deleteSlotButtonGO.SetActive(value); }
        }

        public string Sprite
        {
            get { return _sprite.spriteName; }
            set { _sprite.spriteName = value; }
        }

        public string ActionNameText
        {
            get { return _actionNameText.text; }
            set { _actionNameText.text = value; }
        }

        public bool IsEmpty { get; set; }

        public DispatchOnChange<bool> Selected { get; private set; }

        public DispatchOnChange<bool> ButtonClick { get; private set; }

        public UIButtonSounds HoverSounds
        {
            get { return _hoverSounds; }
        }

        public int EmotigramsDataIndex { get; set; }

        public bool ButtonHovered
        {
            set
            {
                var newState = value ? UIButtonColor.State.Hover : UIButtonColor.State.Normal;

                // Acts on every button collected from _activeSlot in Awake, so calling this or
                // ButtonEnabled before Awake meets a null array.
                foreach (var button in _activeSlotButtons)
                    button.SetState(newState, false);
            }
        }

        public bool ButtonEnabled
        {
            set
            {
                foreach (var button in _activeSlotButtons)
                    button.isEnabled = value;
            }
        }

        public DispatchOnChange<bool> DeleteSlotContentClick { get; private set; }

        #endregion // IWheelSlot

        private void Awake()
        {
            // Hover and enabled state act on the buttons of the active-slot object, while clicks
            // are taken from this object's own buttons.
            _activeSlotButtons = _activeSlot.GetComponents<UIButton>();
            if (_deleteContentButton != null)
            {
                _deleteSlotButtonGO = _deleteContentButton.gameObject;
            }

            SubscribeToFirstButton();
            SubscribeToDeleteButton();
        }

        private void SubscribeToDeleteButton()
        {
            if (_deleteContentButton != null)
            {
                _deleteContentButton.onClick.Add(new EventDelegate(OnDeleteButtonClick));
            }
        }

        private void SubscribeToFirstButton()
        {
            var buttons = GetComponents<UIButton>();
            // Only the first button that is active and enabled at Awake gets the handler, so one
            // press yields one notification. If no button qualifies at that moment, clicks are
            // never reported.
            for (var i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].isActiveAndEnabled)
                {
                    buttons[i].onClick.Add(new EventDelegate(OnButtonClick));
                    break;
                }
            }
        }

        private void OnDeleteButtonClick()
        {
            // Svelto's DispatchOnChange notifies only when the value changes. Setting true and
            // then false therefore sends a true/false pair for each click and leaves the value
            // ready for the next one.
            DeleteSlotContentClick.value = true;
            DeleteSlotContentClick.value = false;
        }

        private void OnButtonClick()
        {
            ButtonClick.value = true;
            ButtonClick.value = false;
        }
    }
}
