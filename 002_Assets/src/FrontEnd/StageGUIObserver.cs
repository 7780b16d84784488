namespace FrontEnd
{
    // Receives the stage screens' requests; an observer is registered with StageEditorGUI when it is made and
    // stays so until StageEditorGUI.UnregisterObserver.
    public abstract class StageGUIObserver
    {
        protected StageGUIObserver()
        {
            StageEditorGUI.RegisterObserver(this);
        }

        public abstract void GUIRequest(StageGUIScreenRequest _req);
    }
}
