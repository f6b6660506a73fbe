using System.Collections.Generic;
using UnityEngine;

namespace Taunts
{
    /// <summary>
    /// Keeps the taunt groups of the configuration and the grid cells of the cubes placed on the
    /// machine. A random activation is a random group shown at a random placed cube, unturned.
    /// </summary>
    internal sealed class TauntMaskHelper : TauntService
    {
        readonly List<string> _groupNames = new List<string>();
        readonly List<Int3> _cubeCells = new List<Int3>();

        public void Initialise(TauntsDeserialisedData configData)
        {
            _groupNames.Clear();
            if (configData != null)
                _groupNames.AddRange(configData.ActivePrefabNamesForGroupNames.Keys);
        }

        public void CubePlaced(Int3 gridPosition, uint cubeTypeId, byte rotation, object cube)
        {
            _cubeCells.Add(gridPosition);
        }

        public bool GetRandomActivationInfo(out string groupName, out Vector3 localPosition, out MaskOrientation orientation)
        {
            groupName = null;
            localPosition = Vector3.zero;
            orientation = new MaskOrientation(Quaternion.identity);
            if (_groupNames.Count == 0 || _cubeCells.Count == 0)
                return false;

            groupName = _groupNames[Random.Range(0, _groupNames.Count)];
            Int3 cell = _cubeCells[Random.Range(0, _cubeCells.Count)];
            localPosition = new Vector3(cell.x, cell.y, cell.z);
            return true;
        }

        /// <summary>
        /// The position is already relative to the machine, so no offset is added.
        /// </summary>
        public Vector3 CalculateRelativeMachineMaskOffset(string groupName, Vector3 localPosition, Quaternion rotation)
        {
            return localPosition;
        }
    }
}
