namespace FrontEnd
{
    // The game that opened the free-play continue popup.
    public enum FromScreen
    {
        AgilityGame,
        ThrowGame,
        BattingGame,
        Stage,
        Pacabowl,
    }
}
