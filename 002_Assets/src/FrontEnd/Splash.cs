namespace FrontEnd
{
    // The root screen of the SplashScreen level.
    public class Splash : FrontEndScreen
    {
        public Splash(string _name) : base(_name)
        {
        }
    }
}
