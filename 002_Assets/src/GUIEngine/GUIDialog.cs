using UnityEngine;

namespace GUIEngine
{
	// A container for a legend that is wrapped to MaxTextWidth and sized to fit it with TextPadding.
	public class GUIDialog : GUIContainer
	{
		public float MaxTextWidth;

		public GUIDialog()
		{
		}

		protected override void SetLegend()
		{
			if (Legend != null && MaxTextWidth > 0.0f && Legend.Size.x > MaxTextWidth)
				Legend.Text = Wrap(Legend.Text);
			base.SetLegend();
		}

		// Wraps the legend again after its text was changed.
		public void RefreshAfterTextChange()
		{
			if (Legend != null)
			{
				Legend.Text = Legend.Text;
				Legend.Dirty = true;
			}
			Dirty = true;
			SetLegend();
		}

		public void Die()
		{
			Detach();
		}

		string Wrap(string _text)
		{
			string result = "";
			foreach (string paragraph in _text.Split('\n'))
			{
				string line = "";
				foreach (string word in paragraph.Split(' '))
				{
					string tried = line.Length == 0 ? word : line + " " + word;
					if (line.Length > 0 && FrontEnd.GUIFontTypeExtensions.MeasureString(Legend.Font, tried).x > MaxTextWidth)
					{
						result += line + "\n";
						line = word;
					}
					else
						line = tried;
				}
				result += line + "\n";
			}
			return result.TrimEnd('\n');
		}
	}
}
