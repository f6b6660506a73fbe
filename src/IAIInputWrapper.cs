/// <summary>
/// AI input axes plus pulse and fire values, with a Reset method.
/// </summary>
public interface IAIInputWrapper
{
    float horizontalAxis { get; set; }
    float forwardAxis { get; set; }  
    bool pulseAR { get; set; }
    
    float fire1 { get; set; } //really just boolean0->1
    void Reset();
}
