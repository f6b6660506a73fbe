/*
 * Lets behavior tree tasks share an AIInputWrapper; assigning a raw value converts it implicitly.
 */
using BehaviorDesigner.Runtime;

[System.Serializable]
public class SharedAIInputWrapper : SharedVariable<AIInputWrapper>
{
    public static implicit operator SharedAIInputWrapper(AIInputWrapper value)
    {
        return new SharedAIInputWrapper { Value = value };
    }
}
