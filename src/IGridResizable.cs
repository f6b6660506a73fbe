/// <summary>
/// Resizes an implementer to a given grid width and height.
/// </summary>
interface IGridResizable
{
    void ResizeAccordingToGridRequirements(float width, float height);
}
