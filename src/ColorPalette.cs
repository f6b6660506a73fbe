/*
 * Holds an ordered list of planet colour groups together with a separate array of byte ids. The
 * list comes either from copying another palette or from parsing a binary blob. The id at position
 * i belongs to the group at position i, so FindByValue scans the ids and returns the group at the
 * matching position. The indexer and GetCount read the group list directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

sealed  class ColorPalette
{
    List<PlanetColor> groups;
    byte[] otherIds;
    int playerUnitColorsCount;
    int enemyUnitColorsCount;

    public ColorPalette(ColorPalette other)
    {
        groups = new List<PlanetColor>(other.GetCount());
        playerUnitColorsCount = enemyUnitColorsCount = 0;
        for (int i = 0; i < other.GetCount(); i++)
        {
            PlanetColor groupColors = other[i];
            groups.Add(groupColors);
            if (groupColors.IsPlayerColor())
            {
                enemyUnitColorsCount++;
            }
            else
            {
                playerUnitColorsCount++;
            }
        }

        // The ids go into a fresh array, so later writes to either palette's id array do not reach
        // the other.
        otherIds = new byte[other.otherIds.Length];
        for (int i = 0; i < otherIds.Length; i++)
        {
            otherIds[i] = other.otherIds[i];
        }
    }

    public ColorPalette(byte[] data, byte[] otherIds)
    {
        playerUnitColorsCount = enemyUnitColorsCount = 0;
        // Unlike the copy constructor, this one keeps the caller's id array by reference.
        this.otherIds = otherIds;
        using (var stream = new MemoryStream(data))
        using (var reader = new BinaryReader(stream))
        {
            // Layout: an Int32 group count, then 10 bytes per group (nine colour bytes and a
            // boolean). For example, a count of 2 reads 4 + 20 = 24 bytes.
            var groupCount = reader.ReadInt32();
            groups = new List<PlanetColor>(groupCount);
            for (int i = 0; i < groupCount; i++)
            {
                var index1 = reader.ReadByte();
                var index2 = reader.ReadByte();
                var index3 = reader.ReadByte();
                var index4 = reader.ReadByte();
                var index5 = reader.ReadByte();
                var index6 = reader.ReadByte();
                var index7 = reader.ReadByte();
                var index8 = reader.ReadByte();
                var index9 = reader.ReadByte();
                var isPlayer = reader.ReadBoolean();
                if (isPlayer)
                {
                    enemyUnitColorsCount++;
                }
                else
                {
                    playerUnitColorsCount++;
                }

                // Each run of three bytes becomes a Color32 with alpha fixed at 255. The loop
                // index becomes the group's byte id, and it wraps once there are more than 256
                // groups.
                groups.Add(new PlanetColor((byte)i,
                    new Color32(index1, index2, index3, 255),
                    new Color32(index4, index5, index6, 255),
                    new Color32(index7, index8, index9, 255), isPlayer));
            }
        }
    }

    public PlanetColor this[int index] => groups[index];

    public int GetCount()
    {
        return groups.Count;
    }

    public byte GetIndexByte(int index)
    {
        return otherIds[index];
    }

    /// <summary>
    /// Linear search. If ids repeat, the first match wins. An id that is not present throws instead
    /// of returning null. The id array must be no longer than the group list, or groups[i] can go
    /// out of range.
    /// </summary>
    public PlanetColor FindByValue(int id)
    {
        for (int i = 0; i < otherIds.Length; i++)
        {
            if (otherIds[i] == id)
            {
                return groups[i];
            }
        }

        throw new Exception("Something went wrong, missing group color with id: " + id);
    }
}
