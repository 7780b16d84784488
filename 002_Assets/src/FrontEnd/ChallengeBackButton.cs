/*
 * Routes a back-button release on the challenges screen to its owning Challenges object after
 * playing a bleep.
 */
using UnityEngine;
using System;

namespace FrontEnd
{
	public class ChallengeBackButton : GUIButtonToUnshowScreen
	{
		public Challenges Owner;
		public ChallengeBackButton(Challenges _owner) { Owner = _owner; }
		public override void ReleasedHandler(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args)
		{
			GUI.PlayOneShot(GUISounds.ButtonBleep);
			// From the results category, back reuses the launch handler with the same sender and
			// args.
			if (Owner.Current == Challenges.Category.ChallengeResults)
				Owner.LaunchButtonReleasedHander(_sender, _args);
			else
				Owner.ApplyMushroomEffects(-1, 0.0f, null, true);
		}

		/// <inheritdoc/>
		public ChallengeBackButton(UIntPtr dummy) : base(dummy) {}
	}
}
