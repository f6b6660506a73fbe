using UnityEngine;
namespace EnginesGUI
{
    /// <summary>
    /// Holds one configuration per rule name, set in the inspector: the rule names and the
    /// configurations are paired by index.
    /// </summary>
    public abstract class BaseSpecificationComponentImplementor<T> : MonoBehaviour
    {
        [SerializeField] string[] ruleNames = new string[0];
        [SerializeField] T[] configurations = new T[0];

        /// <summary>
        /// The number of rules this component holds a configuration for.
        /// </summary>
        protected int TargetPanelInstanceId
        {
            get
            {
                return Mathf.Min(ruleNames.Length, configurations.Length);
            }
        }

        /// <summary>
        /// On false the out value is the default of T.
        /// </summary>
        protected bool ConfigurationForRule(string ruleName, out T configuration)
        {
            int count = TargetPanelInstanceId;
            for (int i = 0; i < count; i++)
            {
                if (ruleNames[i] == ruleName)
                {
                    configuration = configurations[i];
                    return true;
                }
            }
            configuration = default(T);
            return false;
        }
    }
}
