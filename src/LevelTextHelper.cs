/// <summary>
/// Derives tier labels and segment boundaries from an ItemSetResult, whose segmentStarts array
/// holds the first grade of each segment. FindSegmentIndex maps a grade to its segment, and
/// FormatLabel turns a segment index into "Tier n", or into "Tier Max" when the index equals
/// finalSegment. GetSegmentEnd reads the next segment's start, or finalSegmentEnd when the next
/// index equals finalSegment. Separate switches map indices 0 to 5 to localised stage names and to
/// lowercase keys.
/// </summary>
static class LevelTextHelper
{
    static internal string GetLevelLabel(uint activeGradeId, bool maxIsActive, ItemSetResult gradeData)
    {
        var internalIndex = FindSegmentIndex(activeGradeId, maxIsActive, gradeData);
        var str = FormatLabel(internalIndex, gradeData);
        return str;
    }

    /// <summary>
    /// Converts a zero-based grade to a one-based label; for example, grade 2 gives "Tier 3".
    /// </summary>
    static internal string FormatLevelNumber(uint actualGrade)
    {
        var copperNumber = "Tier ";
        copperNumber += (actualGrade + 1).ToString();
        return copperNumber;
    }

    static internal bool IsFinalLevel(uint activeGradeId, ItemSetResult gradeData)
    {
        return activeGradeId == gradeData.finalSegment;
    }

    /// <summary>
    /// Keeps the last segment whose start is at or below the grade and whose next start is above
    /// it. With starts {0, 10, 25}, grade 12 gives 1 and grade 30 gives 2. A grade below every
    /// start stays at 0. When maxIsActive is set, finalSegment is returned without scanning.
    /// </summary>
    static internal uint FindSegmentIndex(uint activeGradeId, bool maxIsActive, ItemSetResult gradeData)
    {
        var commanderIndexArray = gradeData.segmentStarts;
        var indexArrayLength = commanderIndexArray.Length;
        uint internalIndex = 0;
        if (!maxIsActive)
        {
            for (uint i = 0; i < indexArrayLength; i++)
            {
                if (activeGradeId < commanderIndexArray[i])
                {
                    continue;
                }

                if (i + 1 < indexArrayLength)
                {
                    if (activeGradeId < commanderIndexArray[i + 1])
                    {
                        internalIndex = i;
                    }
                }
                else
                {
                    internalIndex = i;
                }
            }
        }
        else
        {
            internalIndex = gradeData.finalSegment;
        }

        return internalIndex;
    }


    static internal uint GetSegmentStart(uint internalIndex, ItemSetResult gradeData)
    {
        return gradeData.segmentStarts[internalIndex];
    }

    /// <summary>
    /// With starts {0, 10, 25} and finalSegment 2, index 0 ends at 10, and index 1 ends at
    /// finalSegmentEnd because 1 + 1 equals finalSegment.
    /// </summary>
    static internal uint GetSegmentEnd(uint indexToGet, ItemSetResult gradeData)
    {
        if (!IsFinalLevel(indexToGet + 1, gradeData))
        {
            return gradeData.segmentStarts[indexToGet + 1];
        }

        return gradeData.finalSegmentEnd;
    }

    /// <summary>
    /// One more than the number of starts.
    /// </summary>
    static internal int GetSegmentCount(ItemSetResult gradeData)
    {
        return gradeData.segmentStarts.Length + 1;
    }

    /// <summary>
    /// Only indices 0 to 5 are mapped; any other index throws.
    /// </summary>
    static internal string GetStageName(int index)
    {
        switch (index)
        {
            case 0:
                return StringTableBase<StringTable>.Instance.GetString("Copper");
            case 1:
                return StringTableBase<StringTable>.Instance.GetString("Bronze");
            case 2:
                return StringTableBase<StringTable>.Instance.GetString("Silver");
            case 3:
                return StringTableBase<StringTable>.Instance.GetString("Gold");
            case 4:
                return StringTableBase<StringTable>.Instance.GetString("Platinum");
            case 5:
                return StringTableBase<StringTable>.Instance.GetString("Diamond");
            default:
                throw new System.Exception("ERROR");
        }
    }

    static internal string GetStageKey(int index)
    {
        switch (index)
        {
            case 0:
                return "copper";
            case 1:
                return "bronze";
            case 2:
                return "silver";
            case 3:
                return "gold";
            case 4:
                return "platinum";
            case 5:
                return "diamond";
            default:
                throw new System.Exception("ERROR");
        }
    }

    /// <summary>
    /// isActive selects "Max"; otherwise the zero-based index is shown one-based, so index 0 reads
    /// "Tier 1".
    /// </summary>
    static internal string FormatLabel(uint index, bool isActive)
    {
        string retStr = "Tier ";
        if (!isActive)
        {
            retStr += (index + 1);
        }
        else
        {
            retStr += "Max";
        }

        return retStr;
    }

    static internal string FormatLabel(uint index, ItemSetResult gradeData)
    {
        return FormatLabel(index, IsFinalLevel(index, gradeData));
    }
}
