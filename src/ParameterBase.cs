/// <summary>
/// Subclasses share this length, title, mode and default unless they override them again.
/// </summary>
internal abstract class ParameterBase : ParameterDefinition {
    public ParameterBase(string name, string description, int order) : base(name, description, order) {
    }

    protected override short GetLength() {
        return 2;
    }

    protected override string GetTitle() {
        return ParameterDefinitionTitles.ParameterBaseTitle;
    }

    protected override byte GetMode() {
        return 0;
    }

    protected override ConnectionInfo CreateDefaultValue() {
        return ConnectionInfoHolder.GetInstance().GetConnectionInfo();
    }
}
