/*
 * Holds a clan's name, tag, optional type and emblem bytes behind plain getter and setter pairs
 * with no validation. The emblem array is stored and returned as the same reference, so callers
 * share it.
 */
using SocialServiceLayer;

sealed class ClanData
{
    string _clanName;
    string _clanTag;
    /// <summary>
    /// Nullable, so "no type set" stays distinct from every ClanType value.
    /// </summary>
    ClanType? clanType;
    byte[] _emblem;
   
    public string GetClanName()
    {
        return _clanName;
    }

    public void SetClanName(string value)
    {
        _clanName = value;
    }

    public string GetClanTag()
    {
        return _clanTag;
    }

    public void SetClanTag(string value)
    {
        _clanTag = value;
    }

    public ClanType? GetClanType()
    {
        return clanType;
    }

    public void SetClanType(ClanType? value)
    {
        clanType = value;
    }

    public byte[] GetEmblem()
    {
        return _emblem;
    }

    public void SetEmblem(byte[] value)
    {
        _emblem = value;
    }
}
