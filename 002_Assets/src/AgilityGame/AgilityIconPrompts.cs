namespace AgilityGame
{
    // How the course shows the icon of the coming obstacle (a challenge's "Prompts" setting).
    public enum AgilityIconPrompts
    {
        Off,
        On,
        Misleading
    }
}
