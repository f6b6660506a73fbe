/*
 * Write-only property that sets the text of an inspector-assigned NGUI label showing a gravity
 * value on a test-mode HUD.
 */
namespace Game.GUI.EventSystem.Implementors
{
    using UnityEngine;

    internal class TestModeGravityHudImplementor : MonoBehaviour, ITestModeGravityHud
    {
        [SerializeField] private UILabel gravityValueLabel;

        public string gravityValueLabelText
        {
            set { gravityValueLabel.text = value; }
        }
    }
}
