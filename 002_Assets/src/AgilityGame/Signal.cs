namespace AgilityGame
{
	// The signal light a course segment shows. The flashing cues alternate their colour with On.
	enum Signal
	{
		Off,
		On,
		Good,
		Clumsy,
		Bad,
		FlashingInGreen = Good,
		FlashingInAmber = Clumsy
	}
}
