namespace AgilityGame
{
    // Why the cat takes no input: the short run-up to the next obstacle, or a failed motion playing out.
    enum InputBlocking
    {
        None,
        Short,
        Failing
    }
}
