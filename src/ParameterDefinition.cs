/// <summary>
/// A parameter definition: its name, description and order, and the length, title, mode and
/// default value each kind of parameter gives.
/// </summary>
internal abstract class ParameterDefinition
{
    protected readonly string name;
    protected readonly string description;
    protected readonly int order;

    protected ParameterDefinition(string name, string description, int order)
    {
        this.name = name;
        this.description = description;
        this.order = order;
    }

    protected abstract short GetLength();

    protected abstract string GetTitle();

    protected abstract byte GetMode();

    protected abstract ConnectionInfo CreateDefaultValue();
}
