namespace GameCodeShared
{
	// The Xbox Live achievement ids, from 1 (AchievementManager re-awards pending ones by bit 1 << id).
	public enum AchievementID
	{
		LotsOfPets = 1,
		HappyPuppy,
		GoingForGold,
		DogsLife,
		PussyfootingAround,
		BearWithMe,
		AllKindsOfFun,
		ReigningCatsAndDogs,
		HuntingSuccess,
		ImpeccablePedigree,
	}
}
