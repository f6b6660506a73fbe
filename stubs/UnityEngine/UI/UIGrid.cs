// Stand-in for the game engine's UI kit: lays its children out in fixed-size cells, row by row. Written from the calls in src/.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Cells per row; 0 means no limit.</summary>
    public int maxPerLine;
    /// <summary>When true, inactive children are left out of the layout.</summary>
    public bool hideInactive = true;
    /// <summary>Set to lay the children out on the next frame.</summary>
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
            Reposition();
    }

    /// <summary>The children taking part in the layout, in sibling order.</summary>
    public List<Transform> GetChildList()
    {
        Transform t = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (!hideInactive || child.gameObject.activeSelf)
                list.Add(child);
        }
        return list;
    }

    /// <summary>Places each child in its cell: cell (x, y) sits at (x * cellWidth, -y * cellHeight),
    /// keeping the child's own depth (z).</summary>
    public void Reposition()
    {
        repositionNow = false;
        List<Transform> children = GetChildList();
        int x = 0;
        int y = 0;
        foreach (Transform child in children)
        {
            float z = child.localPosition.z;
            child.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}
