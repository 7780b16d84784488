using System.Linq;
using Rendering;
using UnityEngine;
using GUIEngine;

namespace FrontEnd 
{
    /// A class to transition from the front end into the agility game mode, 
    /// but still being part of the front end.
    public class AgilityGameExit : FrontEndScreen 
    {
        public GUIContainer Menu;

        public AgilityGameExit(string _name) : base(_name) { }

        public override void OnInboundBegin() {
            // Empties the screen so nothing of it shows while the view blurs to black.
            Root.Clear();
            GameCodeShared.GameController.BlurToBlack = true;
            base.OnInboundBegin();
        }

        public override void OnInboundEnd() {
            base.OnInboundEnd();
            // The level load starts only after the inbound transition has finished, once the base
            // handler has run.
            GUI.LoadingScreen.Go(() => { LevelLoader.LoadLevel("AgilityGame"); }, GUI.MiniGameScreen, true);
        }

        public override void OnOutboundBegin() 
        {
            // The blur is cleared when this screen starts leaving.
            GameCodeShared.GameController.BlurToBlack = false;
        }
    }
}
