// Stand-in for the game engine's UI kit: lays its children out in a table whose rows and columns fit the children's widget sizes. Written from the calls in src/.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public enum Direction
    {
        Down
    }

    /// <summary>Children per row; 0 puts them all in one row.</summary>
    public int columns;
    public Direction direction = Direction.Down;
    /// <summary>Space left on each side of every cell.</summary>
    public Vector2 padding = Vector2.zero;
    /// <summary>When true, inactive children are left out of the layout.</summary>
    public bool hideInactive = true;
    /// <summary>Set to lay the children out on the next frame.</summary>
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void LateUpdate()
    {
        if (repositionNow)
            Reposition();
    }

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

    static Vector2 SizeOf(Transform child)
    {
        UIWidget widget = child.GetComponent<UIWidget>();
        return widget != null ? new Vector2(widget.width, widget.height) : Vector2.zero;
    }

    /// <summary>Each column is as wide as its widest child and each row as tall as its tallest; a
    /// child sits at its cell's top-left corner, inside the padding.</summary>
    public void Reposition()
    {
        repositionNow = false;
        List<Transform> children = GetChildList();
        int cols = columns > 0 ? columns : Mathf.Max(1, children.Count);
        int rows = (children.Count + cols - 1) / cols;
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[Mathf.Max(1, rows)];

        for (int i = 0; i < children.Count; i++)
        {
            Vector2 size = SizeOf(children[i]);
            int c = i % cols;
            int r = i / cols;
            colWidth[c] = Mathf.Max(colWidth[c], size.x);
            rowHeight[r] = Mathf.Max(rowHeight[r], size.y);
        }

        float yOffset = 0f;
        for (int r = 0; r < rows; r++)
        {
            float xOffset = 0f;
            for (int c = 0; c < cols; c++)
            {
                int i = r * cols + c;
                if (i >= children.Count)
                    break;
                Transform child = children[i];
                float y = yOffset + padding.y;
                child.localPosition = new Vector3(xOffset + padding.x,
                    direction == Direction.Down ? -y : y, child.localPosition.z);
                xOffset += colWidth[c] + padding.x * 2f;
            }
            yOffset += rowHeight[r] + padding.y * 2f;
        }
    }
}
