// The need that a cat desire action acts on (CatDesireActionEffect.desire, read from the actions' XML).
public enum CatDesireID
{
	Hunger,
	Thirst,
	Sleepiness,
	Dirtiness,
}
