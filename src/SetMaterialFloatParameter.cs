/*
 * On every frame, writes the inspector-set float into the named shader property, skipping when the
 * material is unassigned or lacks that property.
 */
using UnityEngine;

internal class SetMaterialFloatParameter : MonoBehaviour
{
    public float value;
    public string parameter;
    public Material material;
    void Update()
    {
        if(material != null && material.HasProperty(parameter))
        {
            material.SetFloat(parameter, value);
        }
    }
}
