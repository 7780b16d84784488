/*
 * Static, process-wide slots holding the current play item and challenge setup for whatever code
 * sets and reads them.
 */
namespace GameCodeShared
{
    public class MiniGameSetup
    {
        public static UnlockableItemID PlayItem { get; set; }

        public static IChallengeSetup Challenge
        {
            get { return m_challenge; }
            set { m_challenge = value; }
        }

        static IChallengeSetup m_challenge;
    }
}
