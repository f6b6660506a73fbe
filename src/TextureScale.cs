using UnityEngine;

/// <summary>
/// Rescales a texture in place.
/// </summary>
internal static class TextureScale
{
    /// <summary>
    /// Resizes the texture to the new size, each new pixel sampled bilinearly from the old image.
    /// </summary>
    public static void Bilinear(Texture2D texture, int newWidth, int newHeight)
    {
        int oldWidth = texture.width;
        int oldHeight = texture.height;
        var source = new Texture2D(oldWidth, oldHeight);
        source.SetPixels(texture.GetPixels());

        texture.Resize(newWidth, newHeight);
        var pixels = new Color[newWidth * newHeight];
        for (int y = 0; y < newHeight; y++)
        {
            for (int x = 0; x < newWidth; x++)
            {
                pixels[y * newWidth + x] = source.GetPixelBilinear((x + 0.5f) / newWidth, (y + 0.5f) / newHeight);
            }
        }
        texture.SetPixels(pixels);
        texture.Apply();
    }
}
