/*
 * Serializable asset name and size; ToString divides the size by 1024 as an integer, so 1500 shows
 * as 1.
 */
using System;

[Serializable]
sealed class AssetData {

    public string assetName;

    public long assetSize;

    public override string ToString() {
        return "Asset: " + assetName + " Size: " + assetSize / 1024;
    }
}
