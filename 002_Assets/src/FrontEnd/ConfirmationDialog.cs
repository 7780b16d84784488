/*
 * Banner dialog that holds itself short of its lifetime until Dismiss is called, then resumes
 * ageing from the fade-out point.
 */
namespace FrontEnd
{
  public class ConfirmationDialog : GUIEngine.GUIBanner
  {
    public StandardButton Ok;
    
    public StandardButton Cancel;
    
    public GUIEngine.GUIDialog Title;
    
    public GUIEngine.GUIDialog Question;
    
    private bool Dismissed;
    
    public ConfirmationDialog() : 
            base()
    {
      this.LifeTime = 10F;
      return;
    }
    
    public override void Update(GUIEngine.GUIUpdateContext _context)
    {
      // Until dismissed, once this frame would carry Age past LifeTime minus FadeIn, Age is pulled
      // back by the frame time before the base update runs.
      if (!(this.Dismissed) && this.Age + _context.FrameTime > this.LifeTime - this.FadeIn)
      {
        this.Age -= _context.FrameTime;
      }
      base.Update(_context);
      return;
    }
    
    public void Dismiss()
    {
      this.Dismissed = true;
      // Sets Dismissed so Update stops holding Age.
      this.Age = this.LifeTime - this.FadeOut;
      return;
    }
    
    public ConfirmationDialog(System.UIntPtr dummy) : 
            base(dummy)
    {
      return;
    }
  }
}
