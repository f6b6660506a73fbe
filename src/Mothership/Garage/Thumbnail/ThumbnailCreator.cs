using UnityEngine;

namespace Mothership.Garage.Thumbnail
{
	/// <summary>
	/// Renders the garage robot into a thumbnail through its own camera, framed for the robot's
	/// category.
	/// </summary>
	internal sealed class ThumbnailCreator : MonoBehaviour
	{
		internal enum ThumbnailRobotCategory
		{
			LightCategory,
			HeavyCategory = 2
		}

		[SerializeField] Camera thumbnailCamera;
		[SerializeField] int width = 256;
		[SerializeField] int height = 256;
		[SerializeField] float[] categoryFieldOfView = { 30f, 40f, 50f };

		[Svelto.IoC.Inject]
		internal RobotUploadPresenter presenter { private get; set; }

		void Start()
		{
			presenter.BindThumbnailCreator(this);
		}

		/// <summary>
		/// Renders into the given texture, or into a new one when none is given, and returns it.
		/// </summary>
		internal Texture2D RenderThumbnail(ThumbnailRobotCategory category, bool transparentBackground, Texture2D target)
		{
			if (target == null)
			{
				target = new Texture2D(width, height);
			}
			RenderTexture renderTexture = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32);
			thumbnailCamera.fieldOfView = categoryFieldOfView[(int)category];
			thumbnailCamera.clearFlags = transparentBackground ? CameraClearFlags.SolidColor : CameraClearFlags.Skybox;
			thumbnailCamera.targetTexture = renderTexture;
			thumbnailCamera.Render();
			target.Apply();
			thumbnailCamera.targetTexture = null;
			renderTexture.Release();
			return target;
		}
	}
}
