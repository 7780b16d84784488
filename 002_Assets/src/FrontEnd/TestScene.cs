namespace FrontEnd
{
    // An empty screen kept for testing.
    public class TestScene : FrontEndScreen
    {
        public TestScene() : base("TestScene")
        {
        }
    }
}
