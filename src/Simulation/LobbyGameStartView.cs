using UnityEngine;

namespace Simulation
{
    /// <summary>
    /// The countdown shown before a match starts: the seconds left (whole seconds, rounded up) in
    /// its label, until it is closed.
    /// </summary>
    internal sealed class LobbyGameStartView : MonoBehaviour
    {
        [SerializeField] UILabel timerLabel;

        public void SetTimer(float remainingSeconds)
        {
            if (timerLabel != null)
                timerLabel.text = Mathf.CeilToInt(remainingSeconds).ToString();
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
