/*
 * Forwards each stage GUI screen request it observes, unchanged, to the editor game script given
 * to its constructor.
 */
using FrontEnd;

using UnityEngine;

using GameCodeShared;

internal class StageEditorGUIProxy: StageGUIObserver
{
	public StageEditorGUIProxy( StageEditorGameScript _gs ) { m_gs = _gs; }

	// override StageGUIObserver
	public override void GUIRequest( StageGUIScreenRequest _req )
	{
		m_gs.GUIRequest( _req );
	}

	// data
	StageEditorGameScript m_gs;
}
