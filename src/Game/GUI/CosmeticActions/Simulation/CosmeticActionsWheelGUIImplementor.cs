/*
 * Exposes the cosmetic-actions wheel screen's root object, main panel and centre widget to
 * systems. It also holds two bool notifiers that Initialize creates under one entity id.
 */
namespace Game.GUI.CosmeticActions.Simulation
{
    using Svelto.ECS;
    using UnityEngine;

    internal class CosmeticActionsWheelGUIImplementor : MonoBehaviour, IScreenView, ICosmeticActionsWheelLayout, IRootGameObject
    {
        [SerializeField] GameObject screenRoot;

        [SerializeField] private UIPanel _mainPanel;

        [SerializeField] private UIWidget _centerWidget;

        #region IWheelGUI implementation

        public GameObject rootGO
        {
            get { return screenRoot; }
        }

        public DispatchOnChange<bool> IsShown { get; private set; }

        public UIPanel MainPanel
        {
            get { return _mainPanel; }
        }

        public UIWidget CenterWidget
        {
            get { return _centerWidget; }
        }

        /// <summary>
        /// Typed as DispatchOnSet but holds a DispatchOnChange, its Svelto subclass, so it notifies
        /// only when the value changes.
        /// </summary>
        public DispatchOnSet<bool> ShowScreen { get; private set; }

        #endregion // IWheelGUI

        internal void Initialize(int id)
        {
            IsShown = new DispatchOnChange<bool>(id);
            ShowScreen = new DispatchOnChange<bool>(id);
        }
    }
}
