/*
 * Sorts the game's enum ids into families by checking whether an id lies between a pair of bound
 * constants held in IDs, and maps each id to a category enum. The extension methods on each id
 * enum are small range or equality tests. The Type methods chain those tests in a fixed order and
 * return the first family that matches, so the order of the checks decides the answer wherever
 * ranges overlap. Every range test depends on the enums' numeric order: the members declared
 * between a First and a Last bound are the ones counted as in that family.
 */
using UnityEngine;
using System;
namespace GameCodeShared {
    public static class Extensions
    {
        public static bool IsDog(this CatID animalId)
        {
           // Bounds are inclusive at both ends, so the First and Last members themselves belong to
           // the family; every other range test in this class works the same way.
           return (animalId >= IDs.FirstDog && animalId <= IDs.LastDog);
        }
        public static bool IsBear(this CatID animalId)
        {
            return (animalId >= IDs.FirstBear && animalId <= IDs.LastBear);
        }
        public static bool IsCat(this CatID animalId)
        {
            return (animalId >= IDs.FirstActualCat && animalId <= IDs.LastActualCat);
        }
        /// <summary>
        /// Bears are tested first, then cats. Any other id falls through to Dog, including one
        /// outside the dog range, so this never reports an id as unknown.
        /// </summary>
        public static PetType Type(this CatID animalId)
        {
            if (IsBear(animalId))
            {
                return PetType.Bear;
            }
            if (IsCat(animalId))
            {
                return PetType.Cat;
            }
            return PetType.Dog;
        }
        public static uint GetDirtMapIdx(this CatID animalId)
        {
            return BreedDatabase.GetDirtMapIdx(animalId);
        }
        //Utility functions
        public static bool IsNothing(this UnlockableItemID itemId)
        {
            // Only Unlockable_None counts here. Collar_None and Pendant_None are the lower bounds
            // of the collar and pendant ranges, so IsCollar and IsPendant return true for them.
            return (itemId == UnlockableItemID.Unlockable_None);
        }
        public static bool IsTrickWhistle(this UnlockableItemID itemId)
        {
            return (itemId == UnlockableItemID.Trick_Whistle);
        }
        public static bool IsStopWatch(this UnlockableItemID itemId)
        {
            return (itemId == UnlockableItemID.Stopwatch);
        }
        public static bool IsFoodBowl(this UnlockableItemID itemId)
        {
            return (itemId == UnlockableItemID.Bowl_Food);
        }
        public static bool IsWaterBowl(this UnlockableItemID itemId)
        {
            return (itemId == UnlockableItemID.Bowl_Water);
        }
        public static bool IsTreat(this UnlockableItemID itemId)
        {
            // This is a range test on the unlockable enum. The same-named method on
            // StackableItemID below uses the energy-item bounds instead.
            return (itemId >= UnlockableItemID.Treats_Zingy && itemId <= UnlockableItemID.Treats_Super);
        }
        public static bool IsCamera(this UnlockableItemID itemId)
        {
            return (itemId == UnlockableItemID.Camera);
        }
        public static bool IsSmallBall(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstSmallBall && itemId <= IDs.LastSmallBall);
        }
        public static bool IsLargeBall(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstLargeBall && itemId <= IDs.LastLargeBall);
        }
        public static bool IsFlyingDisc(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstFlyingDisc && itemId <= IDs.LastFlyingDisc);
        }
        public static bool IsSkippingRope(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstSkippingRope && itemId <= IDs.LastSkippingRope);
        }
        public static bool IsCollar(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstCollar && itemId <= IDs.LastCollar);
        }
        public static bool IsPendant(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstPendant && itemId <= IDs.LastPendant);
        }
        public static bool IsSponge(this UnlockableItemID itemId)
        {
            // Uses the cleaning-item bounds, so every member from Cleaning_SpongeBasic through
            // Cleaning_SpongeNatural counts as a sponge.
            return (itemId >= IDs.FirstCleaningItem && itemId <= IDs.LastCleaningItem);
        }
        public static bool IsEnvironment(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstEnvironment && itemId <= IDs.LastEnvironment);
        }
        public static bool IsStageForeground(this UnlockableItemID itemId)
        {            
            // Neither this test nor IsStageBackground is consulted by Type. Stage front and back
            // pieces therefore get UnlockableType.Nothing there, unless they also fall inside a
            // range that Type does check.
            return (itemId >= IDs.FirstStageForeground && itemId <= IDs.LastStageForeground);
        }
        public static bool IsStageBackground(this UnlockableItemID itemId)
        {           
            return (itemId >= IDs.FirstStageBackground && itemId <= IDs.LastStageBackground);
        }
        public static bool IsStageProp(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstStageProp && itemId <= IDs.LastStageProp);
        }
        public static bool IsAgilityCourse(this UnlockableItemID itemId)
        {
            return (itemId >= IDs.FirstAgilityCourse && itemId <= IDs.LastAgilityCourse);
        }
        public static UnlockableType Type(this UnlockableItemID itemId)
        {
            // The ball, disc, agility and rope ranges are tried first, then stage props and the
            // remaining single-value checks, and the first match wins. The IsNothing branch and
            // the final fallback both return Nothing, so an id that matches no family gives the
            // same result as Unlockable_None.
            if (itemId.IsSmallBall())
                return UnlockableType.SmallBall;

            if (itemId.IsLargeBall())
                return UnlockableType.LargeBall;

            if (itemId.IsFlyingDisc())
                return UnlockableType.FlyingDisc;

            if (itemId.IsAgilityCourse())
                return UnlockableType.AgilityCourse;

            if (itemId.IsSkippingRope())
                return UnlockableType.SkippingRope;

            if (itemId.IsStopWatch())
                return UnlockableType.StopWatch;

            if (itemId.IsTrickWhistle())
                return UnlockableType.TrickWhistle;

            if (itemId.IsStageProp())
                return UnlockableType.StageProp;

            if (itemId.IsSponge())
                return UnlockableType.Sponge;

            if (itemId.IsPendant())
                return UnlockableType.Pendant;

            if (itemId.IsCollar())
                return UnlockableType.Collar;

            if (itemId.IsEnvironment())
                return UnlockableType.Environment;

            if (itemId.IsCamera())
                return UnlockableType.Camera;

            if (itemId.IsWaterBowl())
                return UnlockableType.WaterBowl;

            if (itemId.IsFoodBowl())
                return UnlockableType.FoodBowl;

            if (itemId.IsTreat())
                return UnlockableType.Treat;

            if (itemId.IsNothing())
                return UnlockableType.Nothing;

            return UnlockableType.Nothing;
        }

        public static CollarType GetCollarType(this UnlockableItemID itemId)
        {
            // Matches by name rather than by value. The item's enum name, upper-cased with
            // invariant culture, is tested against each CollarType name as a prefix, so an item
            // resolves only if the two enums share that naming.
            string itemIdAsType = itemId.ToString().ToUpperInvariant();
            // Enum.GetValues yields members in ascending numeric order. If several CollarType
            // names are prefixes of the item name, the lowest-valued one is returned, and a short
            // name can shadow a longer, more specific one.
            foreach(var type in Enum.GetValues(typeof(CollarType))){
                if(itemIdAsType.StartsWith(type.ToString().ToUpperInvariant())){
                    return (CollarType)type;
                }
            }
            // Reached when no CollarType name is a prefix of the item's name, which is the case
            // for any item whose name starts differently.
            return CollarType.Collar_None;
        }

        public static bool IsType(this UnlockableItemID itemId, UnlockableType type)
        {
            // Recomputes the whole Type chain on each call. An id counts only as the type that
            // Type reaches first, even if it also lies in a range checked later.
            return itemId.Type() == type;
        }

        public static bool IsFood(this StackableItemID itemId)
        {
            return (itemId >= IDs.FirstFoodItem && itemId <= IDs.LastFoodItem);
        }
        public static bool IsDrink(this StackableItemID itemId)
        {
            return (itemId >= IDs.FirstDrinkItem && itemId <= IDs.LastDrinkItem);
        }
        public static bool IsTreat(this StackableItemID itemId)
        {
            // A stackable treat is one in the energy-item range, Treats_Zingy through Treats_Super
            // of StackableItemID. That enum is separate from the unlockable treats tested earlier.
            return (itemId >= IDs.FirstEnergyItem && itemId <= IDs.LastEnergyItem);
        }
        public static bool IsNone(this StackableItemID itemId)
        {
            return (itemId == StackableItemID.Stackable_None);
        }
        public static StackableItemType Type(this StackableItemID itemId)
        {
            // Food is tested, then drink, then treat. Anything else, including Stackable_None,
            // yields None.
            if(itemId.IsFood())
                return StackableItemType.Food;
            if(itemId.IsDrink())
                return StackableItemType.Drink;
            if(itemId.IsTreat())
                return StackableItemType.Treat;

            return StackableItemType.None;
        }
        public static bool IsPracticeChallenge(this ChallengeID challengeId){

            // This is an explicit list rather than a range, so a new tutorial id counts as
            // practice only once its case is added here. Type still classifies these ids by the
            // per-game ranges below, whatever this method returns.
            switch (challengeId) {
                case ChallengeID.Tricks_Tutorial_Sit:
                case ChallengeID.Tricks_Tutorial_Jump:
                case ChallengeID.Tricks_Tutorial_HighJump:
            case ChallengeID.Tricks_Tutorial_SpinOnBum:
            case ChallengeID.Tricks_Tutorial_RussianDance:
            case ChallengeID.Tricks_Tutorial_Ballerina:
            case ChallengeID.Tricks_Tutorial_SpinJump:
            case ChallengeID.Tricks_Tutorial_Backflip:
            case ChallengeID.Tricks_Tutorial_PlayDead:
            case ChallengeID.Tricks_Tutorial_Peekaboo:
            case ChallengeID.Tricks_Tutorial_SpinningTop:
            case ChallengeID.Tricks_Tutorial_RollOverRight:
                case ChallengeID.JumpRope_Tutorial:
                case ChallengeID.JumpRope_TutorialX:
                    case ChallengeID.Ball_Tutorial:
                 case ChallengeID.Ball_TutorialX:
                    case ChallengeID.Disc_Tutorial:
                 case ChallengeID.Disc_TutorialX:
                case ChallengeID.LargeBall_Tutorial:
                case ChallengeID.AgilityCourse_Tutorial:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsTrickChallenge(this ChallengeID challengeId)
        {
            return (challengeId >= IDs.FirstTricksChallenge && challengeId <= IDs.LastTricksChallenge);
        }
        public static bool IsSkippingChallenge(this ChallengeID challengeId)
        {
            return (challengeId >= IDs.FirstSkippingChallenge && challengeId <= IDs.LastSkippingChallenge);
        }
        public static bool IsSmallBallChallenge(this ChallengeID challengeId)
        {
            return (challengeId >= IDs.FirstBallChallenge && challengeId <= IDs.LastBallChallenge);
        }
        public static bool IsLargeBallChallenge(this ChallengeID challengeId)
        {
            return (challengeId >= IDs.FirstLargeBallChallenge && challengeId <= IDs.LastLargeBallChallenge);
        }
        public static bool IsAgilityChallenge(this ChallengeID challengeId)
        {
            return (challengeId >= IDs.FirstAgilityChallenge && challengeId <= IDs.LastAgilityChallenge);
        }
        public static bool IsFlyingDiscChallenge(this ChallengeID challengeId)
        {
            return (challengeId >= IDs.FirstDiscChallenge && challengeId <= IDs.LastDiscChallenge);
        }           
        public static bool IsNoneChallenge(this ChallengeID challengeId)
        {
            // NoneChallenge and DailyChallenge are single values rather than ranges, so each
            // matches exactly one member.
            return (challengeId == ChallengeID.NoneChallenge);
        }
        public static bool IsDailyChallenge(this ChallengeID challengeId)
        {
            return (challengeId == ChallengeID.DailyChallenge); 
        }
        public static bool IsPhotoChallenge(this ChallengeID challengeId)
        {
            return (challengeId >= IDs.FirstPhotoChallenge && challengeId <= IDs.LastPhotoChallenge); 
        }

        public static ChallengeType Type(this ChallengeID challengeId)
        {
            // Agility is checked first and photo last. NoneChallenge, and any id outside every
            // listed range, gives None. A tricks tutorial id such as Tricks_Tutorial_Sit gets
            // Trick, because FirstTricksChallenge starts at that member.
            if (challengeId.IsAgilityChallenge())
                return ChallengeType.Agility;

            if (challengeId.IsSkippingChallenge())
                return ChallengeType.Skipping;

            if (challengeId.IsTrickChallenge())
                return ChallengeType.Trick;

            if (challengeId.IsSmallBallChallenge())
                return ChallengeType.SmallBall;

            if (challengeId.IsLargeBallChallenge())
                return ChallengeType.LargeBall;

            if (challengeId.IsFlyingDiscChallenge())
                return ChallengeType.FlyingDisc;

            if (challengeId.IsDailyChallenge())
                return ChallengeType.Daily;

            if (challengeId.IsPhotoChallenge())
                return ChallengeType.Photo;

            return ChallengeType.None;
        }
    }

    /// <summary>
    /// Holds the inclusive bounds used by the range tests in Extensions. Each pair must name the
    /// first and last members of a contiguous block, so reordering the enum declarations changes
    /// which ids those tests accept.
    /// </summary>
    public class IDs {
        public const UnlockableItemID FirstUnlockableItem = UnlockableItemID.Trick_Whistle; 

        public const UnlockableItemID FirstSmallBall = UnlockableItemID.SmallBall_MarvinCheetah;
        public const UnlockableItemID LastSmallBall = UnlockableItemID.SmallBall_MarvinPink;
        public const UnlockableItemID FirstLargeBall = UnlockableItemID.LargeBall_Melon; 
        public const UnlockableItemID LastLargeBall = UnlockableItemID.LargeBall_SoccerMulti; 
        public const UnlockableItemID FirstFlyingDisc = UnlockableItemID.FlyingDisc_Sombrero; 
        public const UnlockableItemID LastFlyingDisc = UnlockableItemID.FlyingDisc_PirateWheel; 
        public const UnlockableItemID FirstSkippingRope = UnlockableItemID.Skipping_Basic; 
        public const UnlockableItemID LastSkippingRope = UnlockableItemID.Skipping_Sport_Chips; 
        public const UnlockableItemID FirstCollar = UnlockableItemID.Collar_None;
        public const UnlockableItemID LastCollar = UnlockableItemID.Collar_HiTechGold; 
        public const UnlockableItemID FirstPendant = UnlockableItemID.Pendant_None; 
        public const UnlockableItemID LastPendant = UnlockableItemID.Pendant_RubberDuck; 
        public const UnlockableItemID FirstCleaningItem = UnlockableItemID.Cleaning_SpongeBasic; 
        public const UnlockableItemID LastCleaningItem = UnlockableItemID.Cleaning_SpongeNatural; 
        public const UnlockableItemID FirstEnvironment = UnlockableItemID.Environment_Beach; 
        public const UnlockableItemID LastEnvironment = UnlockableItemID.Environment_DogFairground; 
        public const UnlockableItemID FirstStageBackground = UnlockableItemID.Stage_Farm_Back; 
        public const UnlockableItemID LastStageBackground = UnlockableItemID.Stage_Houses_Back; 
        public const UnlockableItemID FirstStageForeground = UnlockableItemID.Stage_Farm_Front; 
        public const UnlockableItemID LastStageForeground = UnlockableItemID.Stage_Pirates_Front; 
        public const UnlockableItemID FirstStageProp = UnlockableItemID.Stage_Farm_Prop1; 
        public const UnlockableItemID LastStageProp = UnlockableItemID.Stage_DeepSea_Prop9; 
        public const UnlockableItemID LastUnlockableItem = UnlockableItemID.Stage_DeepSea_Prop9; 
        public const UnlockableItemID FirstAgilityCourse = UnlockableItemID.AgilityCourse_Canira; 
        public const UnlockableItemID LastAgilityCourse = UnlockableItemID.AgilityCourse_Lemuria;

        public const StackableItemID FirstStackableItem = StackableItemID.Food_Roots;        
        public const StackableItemID FirstFoodItem = StackableItemID.Food_Roots;
        public const StackableItemID LastFoodItem = StackableItemID.Food_Steak;
        public const StackableItemID FirstDrinkItem = StackableItemID.Drink_Water;
        public const StackableItemID LastDrinkItem = StackableItemID.Drink_HoneyAndLemon;
        public const StackableItemID FirstEnergyItem = StackableItemID.Treats_Zingy;
        public const StackableItemID LastEnergyItem = StackableItemID.Treats_Super; 
        public const StackableItemID LastStackableItem = StackableItemID.Treats_Super; 
        public const ChallengeID FirstChallenge = ChallengeID.Tricks_Tutorial_Sit;
        public const ChallengeID LastChallenge = ChallengeID.PhotoCat_Vacation;
        public const ChallengeID FirstTricksChallenge = ChallengeID.Tricks_Tutorial_Sit;
        public const ChallengeID LastTricksChallenge = ChallengeID.TricksGame_38;
        public const ChallengeID FirstBallChallenge = ChallengeID.Ball_Tutorial;
        public const ChallengeID LastBallChallenge = ChallengeID.Ball_Gift_01;
        public const ChallengeID FirstLargeBallChallenge = ChallengeID.LargeBall_Tutorial;
        public const ChallengeID LastLargeBallChallenge = ChallengeID.LargeBall_39;
        public const ChallengeID FirstSkippingChallenge = ChallengeID.JumpRope_Tutorial;
        public const ChallengeID LastSkippingChallenge = ChallengeID.JumpRope_39;
        public const ChallengeID FirstDiscChallenge = ChallengeID.Disc_Tutorial;
        public const ChallengeID LastDiscChallenge = ChallengeID.Disc_39;
        public const ChallengeID FirstAgilityChallenge = ChallengeID.AgilityCourse_Tutorial;
        public const ChallengeID LastAgilityChallenge = ChallengeID.AgilityCourse_50;
        public const ChallengeID FirstPhotoChallenge = ChallengeID.PhotoCat_Home;
        public const ChallengeID LastPhotoChallenge = ChallengeID.PhotoCat_Vacation;

        public  const CatID FirstActualCat = CatID.Meelo;
        public  const CatID LastActualCat = CatID.Winston;
        public const CatID FirstBear = CatID.BearA;
        public const CatID LastBear = CatID.BearH;
        public const CatID FirstDog = CatID.Sherlock;
        public const CatID LastDog = CatID.Hamish;
        /// <summary>
        /// FirstCub is the same member as FirstActualCat, and the cub range ends at Hamish, which
        /// is also LastDog. A cub range therefore spans from the first cat to the last dog.
        /// </summary>
        public const CatID FirstCub = CatID.Meelo;
        public const CatID LastCub = CatID.Hamish;

        public const TrickID FirstTrick = TrickID.Jump;
        public const TrickID LastTrick = TrickID.SittingJump;
        public const TrickID FirstTrickDummy = TrickID.BallerinaDummy;
    }

}
