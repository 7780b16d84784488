/*
 * Loads agility course segment definitions from an XML file chosen by the current island, places
 * pooled prefab instances for each segment in the world, and drives the on-screen prompt icon for
 * segments. PrefabInstantiater maps definition names to CachingInstantiater pools, and each pool
 * hands out PrefabbedObject wrappers from a stack. Each wrapper remembers its stack, so it can
 * hide itself and push itself back. CourseSegmentDefn keeps a static table indexed by segment
 * type, and CourseSegment copies one entry and owns the objects placed at its offset.
 * CreateBanners must run before any icon is looked up, and one static icon slot is shared by all
 * segments.
 */
using System.Collections.Generic;
using UnityEngine;
using GUIEngine;
using Island = FrontEnd.CurrentLocation.Island;


namespace AgilityGame
{
    /// <summary>
    /// Pooled wrapper around one instantiated prefab. It carries a reference to the stack that
    /// created it, so it can go back to that pool without the caller knowing which pool that is.
    /// </summary>
    class PrefabbedObject
    {
        readonly Stack<PrefabbedObject> m_cache;

        internal readonly GameObject m_obj; 
        /// <summary>
        /// Position relative to the owning segment's offset. A reused wrapper keeps the value from
        /// its last use, so callers set it again after each fetch.
        /// </summary>
        internal Vector3 m_objectOffset;
        /// <summary>
        /// Signal flags checked by CourseSegment.SetCondition. A value of zero means the object
        /// ignores conditions and is never hidden by them.
        /// </summary>
        internal PrefabFlags m_flags;

        internal PrefabbedObject(Stack<PrefabbedObject> _cache, GameObject _obj)
        {
            m_cache = _cache;
            m_obj = _obj;
        }

        /// <summary>
        /// Hides the object rather than destroying it, then makes it available to the next GetOne
        /// on the same pool.
        /// </summary>
        internal void ReturnToCache()
        {
            GameCodeShared.ExtensionFunctions.EnableRender(m_obj, false);
            m_cache.Push(this);
        }
    }

    /// <summary>
    /// Per-prefab pool. Reused objects come from m_cache, which is the same stack that each new
    /// PrefabbedObject is given to return into.
    /// </summary>
    class CachingInstantiater
    {
        string m_name;
        GameObject m_prefab;

        Stack<PrefabbedObject> m_cache;

        internal CachingInstantiater(GameObject _prefab)
        {
            m_cache = new Stack<PrefabbedObject>();
            m_prefab = _prefab;
        }

        /// <summary>
        /// Reuses a pooled object when one is free and turns its rendering back on, because
        /// ReturnToCache turned it off. Otherwise it instantiates a fresh copy of the prefab, which
        /// starts outside the pool until it is returned.
        /// </summary>
        internal PrefabbedObject GetOne()
        {
            if (m_cache.Count > 0)
            {
                PrefabbedObject pooled = m_cache.Pop();
                GameCodeShared.ExtensionFunctions.EnableRender(pooled.m_obj, true);
                return pooled;
            }
            else
            {
                GameObject gameObject = Object.Instantiate(m_prefab) as GameObject;
                return new PrefabbedObject(m_cache, gameObject);
            }
        }
    }

    public class PrefabInstantiater
    {
        /// <summary>
        /// Keyed by the definition's name. Lookups in Instantiate must match that key exactly.
        /// </summary>
        Dictionary<string, CachingInstantiater> m_defns = new Dictionary<string, CachingInstantiater>();

        /// <summary>
        /// Fails fast when there are no definitions. When two definitions share a name, only the
        /// first one's reference object is pooled.
        /// </summary>
        public PrefabInstantiater(PrefabDefn[] _defns)
        {
            if (_defns == null || _defns.Length == 0)
            {
                throw new System.Exception("Null or empty prefab definitions!");
            }

            foreach (PrefabDefn defn in _defns)
            {
                if (!m_defns.ContainsKey(defn.m_name))
                {
                    m_defns.Add(defn.m_name, new CachingInstantiater(defn.m_referenceObj));
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown id. CourseSegment.AddObject ignores null, so an unknown name
        /// results in no object being placed.
        /// </summary>
        internal PrefabbedObject Instantiate(string _id)
        {
            CachingInstantiater inst;
            if (m_defns.TryGetValue(_id, out inst))
            {
                return inst.GetOne();
            }
            return null;
        }
    }

	public class SegmentObjectDefn {
		#pragma warning disable 0414

        [System.Xml.Serialization.XmlAttributeAttribute("Object")]
        public string m_name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("X")]
        public float m_x;
        
        [System.Xml.Serialization.XmlAttributeAttribute("Y")]
        public float m_y;
        
        [System.Xml.Serialization.XmlAttributeAttribute("Z")]
        public float m_z;
        
        [System.Xml.Serialization.XmlAttributeAttribute("Flags")]
        public PrefabFlags m_flags;

		/// <summary>
		/// Defaults to 1 when the XML omits the Prob attribute.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute( "Prob" )]
		public float m_probability = 1;

        public SegmentObjectDefn()
        {
        }

        public SegmentObjectDefn( string _name, float _x, float _y, float _z )
        {
            m_name = _name;
            m_x = _x;
            m_y = _y;
            m_z = _z;
        }
    }
    
    /// <summary>
    /// Deserialized from CourseSegmentDefns.xml. The public fields map to XML attributes and
    /// elements, and the private and static members hold runtime state built after loading.
    /// </summary>
    public class CourseSegmentDefn
    {
        [System.Xml.Serialization.XmlAttributeAttribute("Type")]
        public CourseSegmentType m_segmentType = CourseSegmentType.Short;
        
        [System.Xml.Serialization.XmlAttributeAttribute("Length")]
        public int m_length = 1;
        
        [System.Xml.Serialization.XmlAttributeAttribute("Playable")]
        public bool m_playableSegment = true;
        
        [System.Xml.Serialization.XmlElementAttribute("Motions")]
        public MotionEntry[] m_motions = null;

        [System.Xml.Serialization.XmlElementAttribute("Prefab")]
        public SegmentObjectDefn[] m_prefabs = null;
		#pragma warning restore 0414


        /// <summary>
        /// Built in EnsureDefns, and only for segment types ordered before JoystickFingerStrafe.
        /// For other types it stays null, and CourseSegment copies that null.
        /// </summary>
        AgilityMotionSet m_motionSet;
        /// <summary>
        /// Ten slots, one per segment type value, filled by EnsureDefns. A type missing from the
        /// XML leaves its slot null.
        /// </summary>
        static CourseSegmentDefn[] s_defns;
        
        //if these are not equal, reload the defns.
		static Island s_defnsForIsland;
        //created by CreateBanners
        internal static GUIBanner[] s_banners;

        public CourseSegmentDefn()
        { }

        internal AgilityMotionSet GetMotionSet()
        {
            return m_motionSet;
        }

        /// <summary>
        /// Builds a placeholder definition whose only use here is as sample data for the serializer
        /// when the file yields no definitions.
        /// </summary>
        static CourseSegmentDefn CreateDummyDefn()
        {
            CourseSegmentDefn defn = new CourseSegmentDefn();
            
            defn.m_prefabs = new SegmentObjectDefn[2];
            defn.m_prefabs[0] = new SegmentObjectDefn("Fred", 1f, 2f, 3f);
            defn.m_prefabs[0] = new SegmentObjectDefn("Jim", 0f, 10f, 100f);
            defn.m_prefabs[0].m_flags = PrefabFlags.Black | PrefabFlags.Amber;

            defn.m_motions = new MotionEntry[2];
            defn.m_motions[0] = new MotionEntry();
            defn.m_motions[1] = new MotionEntry();
            
            return defn;
        }

        /// <summary>
        /// Loads or reloads the table first, then indexes it by the enum value. Values 10 and above
        /// return null, and a type missing from the file also returns null.
        /// </summary>
        internal static CourseSegmentDefn Get(CourseSegmentType _type)
        {
            EnsureDefns();
            if ((int)_type < 10)
            {
                return s_defns[(int)_type];
            }
            else
            {
                return null;
            }
        }

        internal static AgilityIconPrompts s_iconPrompts = AgilityIconPrompts.On;
        /// <summary>
        /// Shared generator used by GetIcon when prompts are set to Misleading.
        /// </summary>
        internal static System.Random s_random = new System.Random();

        /// <summary> 
        /// Loads XML file if needed
        /// </summary>
        internal static void EnsureDefns()
        {
			// Reloads on first use, and again whenever the current island differs from the one the
			// table was loaded for. Switching islands and back therefore reads the file twice.
			if( s_defns == null || ( s_defnsForIsland != FrontEnd.GUI.CurrentLocationScreen.GetCurrentIsland() ) )
            {
                s_defns = new CourseSegmentDefn[10];

				System.Type[] classes = { typeof( MotionEntry ), typeof( SegmentObjectDefn ) };
				var defnXML = new System.Xml.Serialization.XmlSerializer( typeof( CourseSegmentDefn[] ), classes );

				Island island = FrontEnd.GUI.CurrentLocationScreen.GetCurrentIsland();
				s_defnsForIsland = island;
				// Lemuria and Canira get their own folders, and every other island falls back to
				// the Mira folder.
				string subFolder = ( island == Island.Lemuria ) ? "Lemuria/" : ( island == Island.Canira ) ? "Canira/" : "Mira/";
				string filename = AgilityGameScript.ConfigPath() + subFolder + "CourseSegmentDefns.xml";
				CourseSegmentDefn[] defns;
                
                using (System.IO.Stream fs = TitleContainer.OpenStream(filename))
                {
                    defns = (CourseSegmentDefn[])defnXML.Deserialize(fs);
                }

                if (defns == null || defns.Length == 0)
                {
                    CourseSegmentDefn[] dudDefns = new CourseSegmentDefn[2];
                    dudDefns[0] = CreateDummyDefn();
                    dudDefns[1] = CreateDummyDefn();
                    
                    System.IO.StringWriter stream = new System.IO.StringWriter();
                    defnXML.Serialize(stream, dudDefns);
                    
                    string allXMLCode = stream.ToString();
                    string[] lines = allXMLCode.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                    foreach (string line in lines)
                    {

                    }
                }

                // Each definition goes into the slot for its type, so a later entry with the same
                // type replaces an earlier one. Types whose value is 10 or more are dropped.
                foreach (CourseSegmentDefn defn in defns)
                {
                    int ndx = (int)defn.m_segmentType;
                    if (ndx < s_defns.Length)
                    {
                        s_defns[ndx] = defn;
                        if (defn.m_segmentType < CourseSegmentType.JoystickFingerStrafe)
                        {
                            defn.m_motionSet = new AgilityMotionSet(defn.m_motions);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Allocates five banners: four jump icons and one tap icon. GetIcon reads this array
        /// without a null check, so this must run before any icon is requested.
        /// </summary>
        public static void CreateBanners()
        {
            s_banners = new GUIBanner[5];

            // Banners are square and a quarter of the screen height. For example, a 720-pixel-high
            // screen gives 180 by 180 banners.
            float size = Screen.height * 0.25f;
            Vector2 banSize = new Vector2(size, size);

            //#HACK: Why do I need a second background?  Probably a Material.
            Texture2D jumpTex = Rendering.ResTexture2D.Get("GUI_Trick_Jump");
            Texture2D backTex = Rendering.ResTexture2D.Get("GUI_Trick_Background_LargeIcon");
            Texture2D tapTex = Rendering.ResTexture2D.Get("GUI_Trick_Tap");

            //makes four jump banners at 0, 90, 180 and 270 deg rolls.
            s_banners[0] = CreateBanner(jumpTex, backTex, 0.0f, banSize);
            s_banners[1] = CreateBanner(jumpTex, backTex, +1.0f, banSize);
            s_banners[2] = CreateBanner(jumpTex, backTex, +2.0f, banSize);
            s_banners[3] = CreateBanner(jumpTex, backTex, +3.0f, banSize);

            s_banners[4] = CreateBanner(tapTex, backTex, 0.0f, banSize);
        }

        /// <summary> Creates one jump banner with the given roll </summary>
        static GUIBanner CreateBanner(Texture2D _image, Texture2D _background, float _rotation, Vector2 _size)
        {
            GUIBanner result = new GUIBanner();
            GUIImage background = new GUIImage(_background);
            GUIImage imageBit = new GUIImage(_image);

            result.ASize = _size;
            background.ASize = _size;
            imageBit.ASize = _size;

            // The rotation is given in quarter turns. For example, 2 gives PI radians, which is
            // half a turn, and 3 gives three quarters of a turn.
            imageBit.RotationAngle = Mathf.PI * 0.5f * _rotation;
            
            result.Background = background;
            result.Add(imageBit);
            result.FadeIn = 0.1f;
            result.FadeOut = 0.1f;
            return result;
        }

        /// <summary> Translates the type into an icon </summary>
        internal static GUIBanner GetIcon(CourseSegmentType _type)
        {
            // These two cases return null before the banner array is read, so no icon is shown for
            // them.
            if (s_iconPrompts == AgilityIconPrompts.Off || _type == CourseSegmentType.FinishLine)
            {
                return null;
            }

            // The default is the last banner, the tap icon. Any type not matched below, LowFence
            // among them, gets the tap prompt.
            int ndx = s_banners.Length - 1;
            if (s_iconPrompts == AgilityIconPrompts.Misleading)
            {
                // Misleading mode picks from all five banners, including the three-quarter-turn
                // jump, which no type maps to directly.
                ndx = s_random.Next(s_banners.Length);
            }
            else
            {
                switch (_type)
                {
                case CourseSegmentType.HighFence: ndx = 0; break;
                case CourseSegmentType.WaterPit: ndx = 1; break;
                case CourseSegmentType.Tunnel: ndx = 2; break;
                }
            }
            return s_banners[ndx];
        }
    }
    
    /// <summary>
    /// Runtime instance of one segment. It owns the pooled objects placed for it and shares static
    /// icon state with every other segment.
    /// </summary>
    class CourseSegment
    {
		#pragma warning disable 0169

        readonly CourseSegmentType m_type;
        readonly List<PrefabbedObject> m_objects = new List<PrefabbedObject>();
        readonly int m_length = 1;

        Vector3 m_offset = Vector3.zero;

        internal AgilityMotionSet m_motionSet;
        internal readonly bool m_playable;

        /// <summary>
        /// Last applied flags. SetCondition only reapplies visibility when this changes.
        /// </summary>
        private PrefabFlags m_condition;

        internal CourseSegment(CourseSegmentDefn _defn)
        {
            m_type = _defn.m_segmentType;
            m_playable = _defn.m_playableSegment;
            m_length = _defn.m_length;
            m_motionSet = _defn.GetMotionSet();
        }

        internal int Length() { return m_length; }
        internal CourseSegmentType Type() { return m_type; }
        internal Vector3 GetOffset() { return m_offset; }
        /// <summary>
        /// Moving the segment moves every object it already holds, because positions are absolute
        /// offset plus per-object offset.
        /// </summary>
        internal void SetOffset(Vector3 _newOffset) 
        { 
            m_offset = _newOffset;
            UpdatePositions();
        }

        static GUIEngine.GUIText s_tapText;
        /// <summary>
        /// Only one icon is on screen at a time. Whichever segment called ShowIcon last owns this
        /// slot.
        /// </summary>
        static GUIBanner s_curDisplayedIcon = null;
        internal List<PrefabbedObject> GetObjects() { return m_objects; }
        static bool s_enableSignals;

        /// <summary>
        /// Places the object at once. For example, a segment offset of (0,0,20) plus an object
        /// offset of (1,0,2) puts it at (1,0,22).
        /// </summary>
        internal void AddObject(PrefabbedObject _obj)
        {
            if (_obj != null)
            {
                m_objects.Add(_obj);
                _obj.m_obj.transform.position = m_offset + _obj.m_objectOffset;
            }
        }

        void UpdatePositions()
        {
            foreach (PrefabbedObject objectInfo in m_objects)
            {
                objectInfo.m_obj.transform.position = m_offset + objectInfo.m_objectOffset;
            }
        }       

        /// <summary> Called when the cat enters within a certain distance of this segment. </summary>
        internal void SetCondition(PrefabFlags _flags)
        {
            if (m_condition != _flags)
            {
                m_condition = _flags;
                foreach (PrefabbedObject objectInfo in m_objects)
                {
                    // Objects with zero flags keep whatever render state they had.
                    if (objectInfo.m_flags != 0)
                    {
                        bool visible = ((objectInfo.m_flags & _flags) != 0);
                        // An object is shown only when its flags share at least one bit with the
                        // condition and s_enableSignals is true. For example, flags Black or Amber
                        // against the condition Amber gives true for the first test.
                        GameCodeShared.ExtensionFunctions.EnableRender(objectInfo.m_obj, visible && s_enableSignals);
                    }
                }
            }
        }

        /// <summary>
        /// Plays the splash animation on every object that has an AnimationQueue containing it. The
        /// splash type argument does not change what is played.
        /// </summary>
        internal void SplashStart(SplashType _type)
        {
            const string c_splashAnim = "WaterPit_Splash_01";

            foreach (PrefabbedObject objectInfo in m_objects)
            {
                GameObject obj = objectInfo.m_obj;

                AnimationQueue anims = obj.GetComponent<AnimationQueue>();
                if (anims != null && anims.ContainsAnim(c_splashAnim))
                {
                    anims.PlayAnimNow(c_splashAnim, 0.0f);
                }
            }
        }

        /// <summary>
        /// Objects go back to their pools, not out of the scene graph. Clearing the list stops a
        /// second call from pushing the same wrappers twice.
        /// </summary>
        internal void DestroyObjects()
        {
            foreach (PrefabbedObject obj in m_objects)
            {
                obj.ReturnToCache();
            }
            m_objects.Clear();
        }

        internal void ShowIcon()
        {
            // Detaches the previous icon, whichever segment showed it, before replacing it. The
            // parent check avoids removing a banner that is not attached.
            if (s_curDisplayedIcon is GUIBanner)
            {
                if (s_curDisplayedIcon.Parent is GUIObject)
                {
                    FrontEnd.GUI.Remove(s_curDisplayedIcon);
                }
            }

            s_curDisplayedIcon = CourseSegmentDefn.GetIcon(Type());
            if (s_curDisplayedIcon is GUIBanner)
            {
                s_curDisplayedIcon.Age = 0.0f;
                // The very long lifetime keeps the icon up until HideIcon shortens it.
                s_curDisplayedIcon.LifeTime = 1000000.0f;
                FrontEnd.GUI.Add(s_curDisplayedIcon, GUILocation.Bottom, new Vector2(0, -s_curDisplayedIcon.Size.y * 0.5f));
                Debug.Log("ADDED ICON TO GUI!!!");
            }

            // Any tap text left from an earlier segment is taken off the new icon and dropped, so
            // it does not carry over to a non-LowFence segment.
            if (s_tapText is GUIEngine.GUIText)
            {
                if (s_curDisplayedIcon is GUIBanner)
                {
                    s_curDisplayedIcon.Remove(s_tapText);
                }
                s_tapText = null;
            }

            // LowFence adds a localized Tap label above the banner, offset upward by the label's
            // own height.
            if (m_type == CourseSegmentType.LowFence)
            {
                s_tapText = new GUIEngine.GUIText(FrontEnd.GUIFonts.Medium, FrontEnd.GUI.Local("Tap"));
                s_tapText.Colour = GUIColour.White;
                
                if (s_curDisplayedIcon is GUIBanner)
                {
                    s_curDisplayedIcon.TextPadding = Vector2.zero;
                    s_curDisplayedIcon.Layout.Add(s_tapText, GUILocation.Top, new Vector2(0, -s_tapText.Size.y));
                }
            }
        }

        /// <summary>
        /// Removes the tap text while the icon is still referenced, then releases the icon slot.
        /// </summary>
        internal void HideIcon()
        {
            if( s_tapText is GUIEngine.GUIText )
            {
                if (s_curDisplayedIcon is GUIBanner)
                {
                    s_curDisplayedIcon.Remove(s_tapText);
                }
                s_tapText = null;
            }

            if( s_curDisplayedIcon is GUIBanner )
            {
                // Sets the end of life to now plus the fade-out time, so the banner fades out over
                // 0.1 seconds instead of vanishing.
                s_curDisplayedIcon.LifeTime = s_curDisplayedIcon.Age + s_curDisplayedIcon.FadeOut;
                s_curDisplayedIcon = null;
            }
        }
    }
}
