/*
 * Shows a single ratings image centred on the screen with a back button. It is built once in Init
 * after its texture is loaded, and that texture is released when the screen starts leaving.
 */
using Rendering;
using UnityEngine;
using GUIEngine;
using GameCodeShared;

namespace FrontEnd 
{
    public class About_ko : FrontEndScreen
    {
        public About_ko(string _name) : base(_name) { }

        public override void Init()
        {           
            GameController.ResManager.LoadItem("Texture2D", "KoreanRatings", "GUI/KoreanRatings");

            BuildAboutInfo();

            BackButton = new GUIButtonToUnshowScreen();
            Root.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width,0));

            base.Init();
        }

        void BuildAboutInfo()
        {
            float width = Root.Size.x * 0.8f;
            // Height scales with the root height capped at 480, e.g. a root 960 high gives 372 and
            // one 320 high gives 248.
            float height = Mathf.Min(Root.Size.y, 480.0f) * 372.0f / 480.0f; 

            GUIImage ratings = new GUIImage(ResTexture2D.Get("KoreanRatings"));
            ratings.AFit(width, height, 1.6935484f); 
            Root.Layout.Add(ratings, GUILocation.Centre);
        }

        public override void OnOutboundBegin()
        {
            GameController.ResManager.UnloadItem("Texture2D", "KoreanRatings" ,false);
            base.OnOutboundBegin();
        }
    }
}
