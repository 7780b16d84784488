/*
 * Names pet needs and stats; in the combined enum, each stat reuses one of the needs' 0–3 values.
 */
namespace GameCodeShared
{
    public enum NeedsAndStats
    {
        Hunger,
        Thirst,
        Sleepiness,
        Dirtiness,
        /// <summary>
        /// Stamina shares 1 with Thirst; Strength, Energy and Charm alias the other needs.
        /// </summary>
        Stamina = 1,
        Strength = Hunger,
        Energy = Sleepiness,
        Charm = Dirtiness,
        COUNT = 4
    }

    public enum Need
    {
        Hunger,
        Thirst,
        Sleepiness,
        Dirtiness,
    }

    public enum Stats
    {
        Stamina,
        Strength,
        Energy,
        Charm,
    }
}
