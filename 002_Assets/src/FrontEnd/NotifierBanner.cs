/*
 * Notification banner that plays a sound on its first update, updates only while active, and on
 * death asks the GUI to announce further unlocks.
 */
namespace FrontEnd
{
  public class NotifierBanner : GUIEngine.GUIBanner
  {
    public bool Ping = true;
    
    public NotifierBanner() : 
            base()
    {
      this.Ping = true;
      return;
    }
    
    public void SlideOut()
    {
      this.Interactive = false;
      // Only a banner with exactly one effect hides it; otherwise interaction is the only thing
      // switched off.
      if (this.Effects.Count == 1)
      {
        this.Effects[0].Hide();
      }
      return;
    }
    
    public override void Die()
    {
      base.Die();
      GUI.NotifyFurtherNewUnlocks();
      return;
    }
    
    public override void Update(GUIEngine.GUIUpdateContext _context)
    {
      if (this.Ping)
      {
        this.Ping = false;
        GUI.PlayOneShot(GUISounds.NotifierNew);
      }
      if (this.Active)
      {
        base.Update(_context);
      }
      return;
    }
    
    public NotifierBanner(System.UIntPtr dummy) : 
            base(dummy)
    {
      return;
    }
  }
}
