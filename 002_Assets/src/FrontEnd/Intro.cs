/*
 * Intro is a non-obscuring screen that turns on the start menu's intro animations. Once it has
 * come in, it starts user authentication unless that was already attempted, showing the high
 * contrast popup first when that mode is on. Each frame it checks whether authentication has been
 * attempted, and once it has, makes the start menu the root screen.
 */
using UnityEngine;
using GUIEngine;

namespace FrontEnd
{
	public class Intro : FrontEndScreen
	{
		public Intro(string _name) : base(_name)
		{

		}

        public override bool IsFullyObscuring()
        {
            return false;
        }

		public override void OnInboundBegin()
		{
            GUI.StartMenuScreen.PlayIntroAnimations = true;
		    
			base.OnInboundBegin();
		}

        public override void OnInboundEnd()
        {
            if (!Login.authenticationAttempted)
            {
                // IsHighContrastMode is a delegate that is tested for null before being called.
                // The popup receives DoAuthentication as the step to run afterwards.
                if ( HighContrastPopup.IsHighContrastMode != null && HighContrastPopup.IsHighContrastMode() )
                {
                    HighContrastPopup.ShowHighContrastPopup( DoAuthentication );
                }
                else
                {
                    DoAuthentication();
                }
            }
            
            base.OnInboundEnd();
        }

		private void DoAuthentication()
		{
			Login.AuthenticateUser();
		}

		public override void Update(GUIUpdateContext _context)
		{
			if (Login.authenticationAttempted)
			{
                GUI.ScreenManager.ShowScreenAsRoot(GUI.StartMenuScreen);
			}
		}

		public override void OnOutboundEnd()
		{
			Root.Clear();
			base.OnOutboundEnd();
		}
	}
}
