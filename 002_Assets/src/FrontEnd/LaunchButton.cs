/*
 * A standard button with zeroed text padding whose legend is set only when one is given.
 */
using UnityEngine;
using System;

namespace FrontEnd
{
	public class LaunchButton : StandardButton
	{
		public LaunchButton(Vector2 _size, GUIEngine.GUIImage _background, GUIEngine.GUIImage _highlight, GUIEngine.GUIImage _icon, GUIEngine.GUIText _legend)
			: base(_size, _background, _highlight, _icon)
		{
			TextPadding = Vector2.zero;
			// A null legend leaves whatever legend the base class set untouched.
			if (_legend != null) Legend = _legend;
		}

		/// <inheritdoc/>
		public LaunchButton(UIntPtr dummy) : base(dummy) {}
	}
}
