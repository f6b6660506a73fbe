/// <summary>
/// Value key for a game mode made of its type plus ranked and custom flags; two keys are equal only
/// when all three fields match.
/// </summary>
public struct GameModeKey
{
    public GameModeKey(GameModeType type, bool isRanked = false, bool isCustomGame = false)
    {
        this.type = type;
        IsRanked = isRanked;
        IsCustomGame = isCustomGame;
    }

    public readonly GameModeType type;
    public readonly bool IsRanked;
    public readonly bool IsCustomGame;

    public override bool Equals(object obj)
    {
        if (obj is GameModeKey)
            return this == (GameModeKey) obj;

        return false;
    }

    public override int GetHashCode()
	{
		// Shifts the type up and packs the two flags into the low two bits, e.g. type 3, ranked,
		// not custom gives ((3<<1)|1)<<1|0 = 14.
		var result = (int) type;
        result = result << 1 | (IsRanked ? 1 : 0);
        result = result << 1 | (IsCustomGame ? 1 : 0);
        return result;
    }

    public static bool operator ==(GameModeKey left, GameModeKey right)
    {
        return left.type == right.type && left.IsRanked == right.IsRanked && left.IsCustomGame == right.IsCustomGame;
    }

    public static bool operator !=(GameModeKey left, GameModeKey right)
    {
        return !(left == right);
    }
}
