/*
 * Read-only UIGrid reference and a template item GameObject.
 */
using UnityEngine;

interface IGridView
{
    UIGrid Grid { get; }
    GameObject TemplateItem { get; }
}
