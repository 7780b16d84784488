namespace AgilityGame
{
	// The cat's motions; MotionDef indexes its table by this. Order matters: jumps up to Jump3 (auto play), cues green
	// below Crawl and amber from Crawl to LongRun, and anything past LongRun is a failed motion.
	public enum MotionType
	{
		StdJump,
		HighJump,
		VLongJump,
		Jump3,
		Crawl,
		ShortRun,
		LongRun,
		WallRun,
		NoAction,
		NumMotionTypes
	}
}
