using System;

namespace MediaUtils
{
    // Shows the phone's camera or photo album (by Type) and, once the player has closed it, hands over the picture.
    public class ImageSelector
    {
        private static ImageSelector s_instance = null;
        public static ImageSelector Get
        {
            get
            {
                if (s_instance == null)
                    s_instance = new ImageSelector();
                return s_instance;
            }
        }

        public ImageSelectionType Type = ImageSelectionType.IST_Camera;
        public bool Visible { get; private set; }
        public bool DataValid { get; private set; }
        public MediaImage Image { get; private set; }
        private bool m_taskComplete = false;

        // True once the camera or album has been closed; the picture is then in Image if DataValid.
        public bool TaskComplete
        {
            get
            {
                if (Visible && Windows8PhotoPlugin.OperationCompleted)
                {
                    Visible = false;
                    m_taskComplete = true;
                    DataValid = Windows8PhotoPlugin.OperationValid;
                    if (DataValid)
                        Image = new MediaImage(Windows8PhotoPlugin.GetPhotoData(), Windows8PhotoPlugin.GetPhotoImageWidth(), Windows8PhotoPlugin.GetPhotoImageHeight());
                }
                return m_taskComplete;
            }
        }

        // The phone app declares the camera and media library capabilities.
        public bool HasPermissionToAccessCamera()
        {
            return true;
        }

        public void Show()
        {
            Windows8PhotoPlugin.OperationCompleted = false;
            Windows8PhotoPlugin.OperationValid = false;
            Visible = true;

            Action launch = (Type == ImageSelectionType.IST_Camera) ? Windows8PhotoPlugin.LaunchCamera : Windows8PhotoPlugin.LaunchPhotoPicker;
            if (launch != null)
                launch();
            else
                Windows8PhotoPlugin.OperationCompleted = true;  // nothing to show it with: as if cancelled
        }

        public void Reset()
        {
            Visible = false;
            m_taskComplete = false;
            DataValid = false;
            Image = null;
        }

        public void ResetUnityPlugins()
        {
            if (Windows8PhotoPlugin.ResetCamera != null)
                Windows8PhotoPlugin.ResetCamera();
        }
    }
}
