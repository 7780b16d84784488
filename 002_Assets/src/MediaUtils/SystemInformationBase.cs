namespace MediaUtils
{
    // What the game keeps about the device between screens: the photo the player chose on the photo screen.
    public class SystemInformationBase
    {
        private static SystemInformationBase s_instance = null;
        public static SystemInformationBase Get
        {
            get
            {
                if (s_instance == null)
                    s_instance = new SystemInformationBase();
                return s_instance;
            }
        }

        public MediaImage PhotoImage = null;
    }
}
