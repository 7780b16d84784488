using UnityEngine;

namespace FrontEnd
{
	/// <summary>
	/// Page used by grid screens; records whether the menu has shown it.
	/// </summary>
	public class GridPage : GUIEngine.GUIPage
	{
		// have we displayed this page yet in a given menu of this type
		public bool HasDisplayed = false;
	};
}
