/*
 * Stores twelve float stats for each item size, read from a string-keyed data dictionary.
 * ApplyItemSize reads every stat through ReadStat into a new SizeStats and stores it under the
 * size's integer value, replacing any earlier entry. GetStats returns that stored object. ReadStat
 * throws on the first missing key before anything is stored, so a size is either fully set or left
 * as it was.
 */
using System;
using System.Collections.Generic;

internal sealed class ItemSizeStatsProvider : IItemSizeSink
{
    /// <summary>
    /// Keyed by the integer value of ItemSize; one SizeStats per size.
    /// </summary>
    Dictionary<int, SizeStats> statsBySize = new Dictionary<int, SizeStats>();

    public void ApplyItemSize(ItemSize size, Dictionary<string, object> data)
    {
        SizeStats stats = new SizeStats();
        stats.SetStat1(ReadStat(data, StringLookup.Get(115450893)));
        stats.SetStat2(ReadStat(data, StringLookup.Get(115450900)));
        stats.SetStat3(ReadStat(data, StringLookup.Get(115450915)));
        stats.SetStat4(ReadStat(data, StringLookup.Get(115450952)));
        stats.SetStat5(ReadStat(data, StringLookup.Get(115450965)));
        stats.SetStat6(ReadStat(data, StringLookup.Get(115451007)));
        stats.SetStat7(ReadStat(data, StringLookup.Get(115450753)));
        stats.SetStat8(ReadStat(data, StringLookup.Get(115450792)));
        stats.SetStat9(ReadStat(data, StringLookup.Get(115450807)));
        stats.SetStat10(ReadStat(data, StringLookup.Get(115450817)));
        stats.SetStat11(ReadStat(data, StringLookup.Get(115450835)));
        stats.SetStat12(ReadStat(data, StringLookup.Get(115450875)));
        // Replaces the stored object; callers that still hold the old SizeStats keep its old
        // values.
        statsBySize[(int)size] = stats;
    }

    /// <summary>
    /// Throws KeyNotFoundException if ApplyItemSize never ran for this size. Returns the shared
    /// instance, so setter calls on it change the stored stats.
    /// </summary>
    public SizeStats GetStats(ItemSize size)
    {
        return statsBySize[(int)size];
    }

    float ReadStat(Dictionary<string, object> data, string key)
    {
        if (data.ContainsKey(key))
        {
            return (float)Convert.ToDouble(data[key]);
        }

        // The message is a looked-up prefix followed by the missing key, which tells which entry
        // in the data was absent.
        throw new Exception(StringLookup.Get(115450627) + key);
    }

    /// <summary>
    /// Plain holder for the twelve values; each stays 0 until its setter is called.
    /// </summary>
    internal sealed class SizeStats
    {
        float stat1;
        float stat2;
        float stat3;
        float stat4;
        float stat5;
        float stat6;
        float stat7;
        float stat8;
        float stat9;
        float stat10;
        float stat11;
        float stat12;

        public float GetStat1()
        {
            return stat1;
        }

        public void SetStat1(float value)
        {
            stat1 = value;
        }

        public float GetStat2()
        {
            return stat2;
        }

        public void SetStat2(float value)
        {
            stat2 = value;
        }

        public float GetStat3()
        {
            return stat3;
        }

        public void SetStat3(float value)
        {
            stat3 = value;
        }

        public float GetStat4()
        {
            return stat4;
        }

        public void SetStat4(float value)
        {
            stat4 = value;
        }

        public float GetStat5()
        {
            return stat5;
        }

        public void SetStat5(float value)
        {
            stat5 = value;
        }

        public float GetStat6()
        {
            return stat6;
        }

        public void SetStat6(float value)
        {
            stat6 = value;
        }

        public float GetStat7()
        {
            return stat7;
        }

        public void SetStat7(float value)
        {
            stat7 = value;
        }

        public float GetStat8()
        {
            return stat8;
        }

        public void SetStat8(float value)
        {
            stat8 = value;
        }

        public float GetStat9()
        {
            return stat9;
        }

        public void SetStat9(float value)
        {
            stat9 = value;
        }

        public float GetStat10()
        {
            return stat10;
        }

        public void SetStat10(float value)
        {
            stat10 = value;
        }

        public float GetStat11()
        {
            return stat11;
        }

        public void SetStat11(float value)
        {
            stat11 = value;
        }

        public float GetStat12()
        {
            return stat12;
        }

        public void SetStat12(float value)
        {
            stat12 = value;
        }
    }
}
