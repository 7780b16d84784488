/*
 * Lists the three kinds of pet: dog, bear and cat.
 */
namespace GameCodeShared
{
    public enum PetType
    {
        Dog,
        Bear,
        Cat
    }
}
