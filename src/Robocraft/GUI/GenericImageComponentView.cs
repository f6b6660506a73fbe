using UnityEngine;

namespace Robocraft.GUI
{
    /// <summary>
    /// An image component's view: a texture widget showing the image the presenter sets.
    /// </summary>
    internal sealed class GenericImageComponentView : ComponentView
    {
        [SerializeField] UITexture image;

        public void SetImage(Texture2D texture)
        {
            image.mainTexture = texture;
        }
    }
}
