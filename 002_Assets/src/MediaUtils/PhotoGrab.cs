using UnityEngine;

namespace MediaUtils
{
    // Put on a camera to take the picture RenderTargetProcessor has asked for, after the camera has drawn.
    public class PhotoGrab : MonoBehaviour
    {
        public TextureFormat TextureFormat = TextureFormat.RGB24;

        void LateUpdate()
        {
            RenderTargetProcessor.Get.GrabRenderTarget(TextureFormat);
        }
    }
}
