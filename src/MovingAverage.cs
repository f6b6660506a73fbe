/// <summary>
/// Ring buffer of float samples in which each new sample overwrites the oldest. Average divides the
/// sum of every slot by capacity, so unfilled slots count as zero: capacity 4 with samples 2 and 6
/// gives 2. IsFull tells when every slot holds a sample.
/// </summary>
internal sealed class MovingAverage
{
    public MovingAverage(int capacity)
    {
        allocation = new float[capacity];
    }

    public void AddSample(float newValue)
    {
        this.allocation[this.index] = newValue;

        if (this.filled < this.allocation.Length)
        {
            this.filled++;
        }

        this.index++;
        if (this.index == this.allocation.Length)
        {
            this.index = 0;
        }
    }
    
    public bool IsFull()
    {
        return this.filled == this.allocation.Length;
    }
	
    public float Average()
    {
        float sum = 0f;
        for (int i = 0; i < allocation.Length; i++)
        {
            sum += allocation[i];
        }

        return sum / allocation.Length;
    }

    float[] allocation;
    int     index;
    int     filled;
}
