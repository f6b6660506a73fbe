/*
 * Rank item view with readable shown, used, can-upgrade and item size values. It takes write-only
 * display values such as name, sprite, fill percentages and levels, and exposes a position
 * GameObject.
 */
using UnityEngine;

interface IRankItemView
{
    bool shown
    {
        get;set;
    }
    bool used
    {
        get;set;

    }
    bool canUpgrade
    {
        get;set;
    }
    /// <summary>
    /// This member and the following ones through majorRankLevel, plus isSelected, are write-only,
    /// so their values cannot be read back here.
    /// </summary>
    bool maxPower
    {
        set;
    }
    string displayName
    {
        set;
    }
    string spriteName
    {
        set;
    }
    string upgradeText
    {
        set;
    }
    float powerLevelFillPercentage
    {
        set;
    }
    float rankProgressFillPercentage
    {
        set;
    }
    int subRankValue
    {
        set;
    }
    int powerLevel
    {
        set;
    }
    int majorRankLevel
    {
        set;
    }
    ItemSize itemSize
    {
        get;set;
    }
    bool isSelected
    {
        set;
    }
    GameObject positionObject
    {
        get;
    }
}
