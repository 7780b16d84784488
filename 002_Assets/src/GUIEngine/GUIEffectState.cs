/*
 * The stages an effect steps through in turn: hidden, coming in, shown, going out.
 */
namespace GUIEngine
{
	public enum GUIEffectState
	{
		Hidden,
		Inbound,
		Shown,
		Outbound
	}
}
