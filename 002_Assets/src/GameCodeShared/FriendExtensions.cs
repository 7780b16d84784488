using System;
using XboxLiveWrapper;

namespace GameCodeShared
{
    public static class FriendExtensions
    {
        /// <summary>
        /// Find the Index of a particular IUser.  This is for sorting/iteration.
        /// </summary>
        /// <param name="friend">IUser</param>
        /// <returns>The current index of the profile, or -1 if it was not found</returns>
        public static int GetIndex(this IUser friend)
        {
            return FriendManager.Get().GetFriendIndex(friend);
        }

        /// <summary>
        /// Get a Friend's "flavor animal".
        /// </summary>
        public static CatID GetLastAnimal(this IUser friend)
        {
			// handles errors when stats aren't found
			FriendManager.FriendData friendData = FriendManager.Get().GetFriendData(friend);
			if (friendData != null && friendData.Extra != null)
				return friendData.Extra.LastAnimal;
			return CatID.CockerSpaniel;
        }

        /// <summary>
        /// Get a Friend's animal count.
        /// </summary>
        public static int GetAnimalCount(this IUser friend)
        {
			FriendManager.FriendData friendData = FriendManager.Get().GetFriendData(friend);
			if (friendData != null && friendData.Extra != null)
				return friendData.Extra.AnimalCount;
			return 1;
		}

        /// <summary>
        /// Get a Friend's trophy count.
        /// </summary>
        public static int GetTrophyCount(this IUser friend)
        {
			FriendManager.FriendData friendData = FriendManager.Get().GetFriendData(friend);
			if (friendData != null && friendData.Extra != null)
				return friendData.Extra.TrophyCount;
			return 0;
		}
		
		/// <summary>
        /// Get a Friend's level.
        /// </summary>
        public static int GetLevel(this IUser friend)
		{
			FriendManager.FriendData friendData = FriendManager.Get().GetFriendData(friend);
			if (friendData != null && friendData.Extra != null)
				return friendData.Extra.Level;
			return 1;
		}
		
		/// <summary>
        /// Get a Friend's pet image.  If there is no pet, return a black cheetah.
        /// </summary>
        public static GUIEngine.GUIImage GetPetImage(this IUser friend)
		{
			CatID petID = friend.GetLastAnimal();
			if (petID != CatID.Cat_None)
			{
				string imageName = "GUI_" + petID.ToString();
				UnityEngine.Texture2D txt = Rendering.ResTexture2D.Get(imageName);
				return new GUIEngine.GUIImage(txt);
			}
			
			string defaultImage = "GUI_" + CatID.Cheetah.ToString();
			UnityEngine.Texture2D defaultTexture = Rendering.ResTexture2D.Get(defaultImage);
			
			// Return a Black Cheetah
			GUIEngine.GUIImage img = new GUIEngine.GUIImage(defaultTexture);
			img.Colour = GUIEngine.GUIColour.Black;
			return img;
		}
		
		/// <summary>
        /// Determine whether or not a friend has a Kinectimals profile.
        /// This function will return whether or not the Profile has any Kinectimals-specific data.
        /// This data can be missing if the friend has never played Kinectimals, or if there was 
        /// an error loading the Stats.
        /// </summary>
        public static bool HasKinectimalsAccount(this IUser friend)
        {
			FriendManager.FriendData friendData = FriendManager.Get().GetFriendData(friend);
            return (friendData != null && friendData.Extra != null);
        }
    }
}
