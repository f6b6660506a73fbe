/// <summary>
/// Holds nine weapon numbers: minimum and maximum range, accuracy, spread, recoil, velocity, burst
/// count, cooldown and reload. The constructor stores each argument through a private setter.
/// Nothing else calls those setters, so the values cannot change after construction, and callers
/// read them through the public getters. No checks or clamping are applied, so a negative value or
/// a minimum range above the maximum is kept exactly as passed. Burst count is the only integer;
/// the other eight values are floats.
/// </summary>
internal sealed class WeaponStats
{
    public WeaponStats(float minRange, float maxRange, float accuracy, float spread, float recoil, float velocity, int burstCount, float cooldown, float reload)
    {
        this.SetMinRange(minRange);
        this.SetMaxRange(maxRange);
        this.SetAccuracy(accuracy);
        this.SetSpread(spread);
        this.SetRecoil(recoil);
        this.SetVelocity(velocity);
        this.SetBurstCount(burstCount);
        this.SetCooldown(cooldown);
        this.SetCooldown(cooldown);
        this.SetReload(reload);
    }

    public float GetMinRange()
    {
        return this._minRange;
    }

    private void SetMinRange(float value)
    {
        this._minRange = value;
    }

    public float GetMaxRange()
    {
        return this._maxRange;
    }

    private void SetMaxRange(float value)
    {
        this._maxRange = value;
    }

    public float GetAccuracy()
    {
        return this._accuracy;
    }

    private void SetAccuracy(float value)
    {
        this._accuracy = value;
    }

    public float GetSpread()
    {
        return this._spread;
    }

    private void SetSpread(float value)
    {
        this._spread = value;
    }

    public float GetRecoil()
    {
        return this._recoil;
    }

    private void SetRecoil(float value)
    {
        this._recoil = value;
    }

    public float GetVelocity()
    {
        return this._velocity;
    }

    private void SetVelocity(float value)
    {
        this._velocity = value;
    }

    public int GetBurstCount()
    {
        return this._burstCount;
    }

    private void SetBurstCount(int value)
    {
        this._burstCount = value;
    }

    public float GetCooldown()
    {
        return this._cooldown;
    }

    private void SetCooldown(float value)
    {
        this._cooldown = value;
    }

    public float GetReload()
    {
        return this._reload;
    }

    private void SetReload(float value)
    {
        this._reload = value;
    }

    private float _minRange;

    private float _maxRange;

    private float _accuracy;

    private float _spread;

    private float _recoil;

    private float _velocity;

    private int _burstCount;

    private float _cooldown;

    private float _reload;
}
