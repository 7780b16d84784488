/*
 * Stage is a process-wide singleton backed by static tables: grooves registered by name,
 * collections read from XML, and stage items keyed by unlockable ID. Create builds the singleton
 * and loads the collections and item map only once. InitialiseStage finds the camera objects,
 * swaps GUI resource groups, orders the registered grooves into m_sortedGrooves and initialises
 * each of them. Selection methods move a wrapping index over that list, calling Deselect and then
 * Select, and the prop and query methods act on the selected groove. Destroy clears every static
 * table so that a later Create reloads them. StageItem and StageCollection are the XML data types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using UnityEngine;

using XboxLiveWrapper;

using GameCodeShared;
using System.IO.IsolatedStorage;

namespace StageGame
{
	internal class Stage
	{
		public bool IsVisible
		{
			get
			{
				return m_isVisible;
			}
			set
			{
				// Acts only on a real change. It toggles rendering of groove props and two named
				// scene objects, then notifies PhotoCat.
				if( m_isVisible != value )
				{
					m_isVisible = value;
					SetStageVisible( m_isVisible );

					//Kill the cat when the stage isn't visible...
					FrontEnd.PhotoCat.HandleStageVisibilitySwitch( m_isVisible );
				}
			}
		}

		public string SelectedGroove
		{
			get
			{
				// Returns the selected groove's GameObject name, or an empty string when the index
				// is past the end, as with an empty list and index 0.
				if( m_selectedGrooveIndex < m_sortedGrooves.Count )
				{
					return m_sortedGrooves[ m_selectedGrooveIndex ].gameObject.name;
				}
				return string.Empty;
			}
			private set { }
		}

		public int SelectedGrooveIndex 
		{ 
			get 
			{ 
				return m_selectedGrooveIndex; 
			}
			// The setter discards its value; selection changes only through SelectIndex and the
			// increment and decrement methods.
			set
			{

			}
		}

		public StageGrooveScript GetGroove( int index )
		{
			// No bounds check; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
			return m_sortedGrooves[index];
		}

        public void IncrementSelectedGroove() 
		{
            m_sortedGrooves[m_selectedGrooveIndex].Deselect();
			// Wraps forward: with 5 grooves at index 4, the increment gives 5, and 5 % 5 = 0.
			m_selectedGrooveIndex = ( ++m_selectedGrooveIndex ) % m_sortedGrooves.Count;
            m_sortedGrooves[m_selectedGrooveIndex].Select();
        }

        public void DecrementSelectedGroove() 
		{
            m_sortedGrooves[m_selectedGrooveIndex].Deselect();
			// C# % keeps the dividend's sign, so Count is added before the second %. With 5
			// grooves at index 0: -1 % 5 = -1, -1 + 5 = 4, 4 % 5 = 4. An empty list fails earlier,
			// at the Deselect call.
			m_selectedGrooveIndex = ( --m_selectedGrooveIndex % m_sortedGrooves.Count + m_sortedGrooves.Count ) % m_sortedGrooves.Count;
            m_sortedGrooves[m_selectedGrooveIndex].Select();
        }

		public void SelectIndex( int index )
		{
			m_sortedGrooves[ m_selectedGrooveIndex ].Deselect();
			// Stored unchecked; callers must pass 0..Count-1.
			m_selectedGrooveIndex = index;
			m_sortedGrooves[ m_selectedGrooveIndex ].Select();
		}

		public bool IsIndexScenery( int index )
		{
			// Scenery means a size above MaxSize (3), so only Foreground (4) or Background (5).
			return ( int )(m_sortedGrooves[ index ].MaxItemSize) > ( int )(StageItem.StageItemSize.MaxSize) ? true : false;
		}

		public bool IsSelectedIndexScenery()
		{
			return IsIndexScenery( m_selectedGrooveIndex );
		}

		public StageGrooveScript GetGroove( string _groove )
		{
			// Linear search by GameObject name; returns null when no groove matches.
			foreach( StageGrooveScript temp in m_sortedGrooves )
			{
				if( temp.gameObject.name == _groove )
				{
					return temp;
				}
			}
			return null;
		}

		public bool Editable { get { return m_editable; } set { m_editable = value; } }

        private static void ReadCollections()
        {
            string filePath = s_configPath + s_stageCollections;

            // Deserialises a StageCollection array from StageGame/StageCollections.xml. Each
            // collection is stored under its name, so a later duplicate name replaces an earlier
            // one.
            XmlSerializer serializer = new XmlSerializer(typeof(StageCollection[]), new System.Type[] {typeof(StageItem)});
	        StageCollection[] collections = null;
            using (System.IO.Stream radStream = TitleContainer.OpenStream(filePath)) {
                collections = ( StageCollection[] )serializer.Deserialize( radStream );
	        }

            for( int i=0; i<collections.GetLength( 0 ); ++i )
            {
                s_allCollections[collections[i].m_collectionName] = collections[i];
            }
        }

        private static void MapStageItems()
        {
            foreach (KeyValuePair<string, StageCollection> collection in s_allCollections)
            {
                // Later writes win on a shared ID: props overwrite FG and BG items, FG overwrites
                // BG, and later collections overwrite earlier ones.
                if (collection.Value.m_bg != null)
                {
                    s_stageItemMap[collection.Value.m_bg.m_unlockableID] = collection.Value.m_bg;
                }
                if (collection.Value.m_fg != null)
                {
                    s_stageItemMap[collection.Value.m_fg.m_unlockableID] = collection.Value.m_fg;
                }

                foreach (StageItem item in collection.Value.m_collectionProps)
                {
                    s_stageItemMap[item.m_unlockableID] = item;
                }
            }
        }

        //Static helper methods...
        public static StageCollection GetStageCollection(string _collectionName)
        {
            // The dictionary indexer throws KeyNotFoundException for an unknown name.
            return s_allCollections[_collectionName];
        }

        public static string[] GetCollectionNames()
        {
            string[] collectionNames = new string[s_allCollections.Count];
            for (int i = 0; i < s_allCollections.Count; i++)
            {
                // Names, IDs and icons all follow the same enumeration of s_allCollections, so
                // index i refers to the same collection in each array while the dictionary is
                // unchanged.
                collectionNames[i] = FrontEnd.GUI.Local("StageProps" + s_allCollections.ElementAt(i).Value.m_collectionName);
            }

            return collectionNames;
        }

        public static string[] GetCollectionIds()
        {
            string[] collectionIds = new string[s_allCollections.Count];
            for (int i = 0; i < s_allCollections.Count; i++)
            {
                collectionIds[i] = s_allCollections.ElementAt(i).Value.m_collectionName;
            }

            return collectionIds;
        }

        public static string[] GetCollectionIcons()
        {
            string[] collectionIcons = new string[s_allCollections.Count];
            for (int i = 0; i < s_allCollections.Count; i++)
            {
                collectionIcons[i] = "GUI_StageProps" + s_allCollections.ElementAt(i).Value.m_collectionName;
            }

            return collectionIcons;
        }

        public static StageItem GetStageItem(UnlockableItemID _id)
        {
            if (s_stageItemMap.ContainsKey(_id))
            {
                return s_stageItemMap[_id];
            }

            return null;
        }

        public static GameObject CreateStageItem(UnlockableItemID _id)
        {
            if (s_stageItemMap.ContainsKey(_id))
            {
                StageItem item = s_stageItemMap[_id];

                // The prefab path is the fixed folder plus the item's Prefab attribute. Null is
                // returned if the ID is unmapped or the resource doesn't load as a GameObject;
                // otherwise each call instantiates a new copy.
                string resLocation = s_fileLocation + item.m_itemPrefab;
                GameObject obj = Resources.Load(resLocation) as GameObject;
                if (obj != null)
                {
                    GameObject instance = GameObject.Instantiate(obj) as GameObject;

                    return instance;
                }
            }

            return null;
        }

		// ctors
		private Stage( bool _isEditable )
		{
			m_isEditable = _isEditable;
			m_sortedGrooves = new List<StageGrooveScript>();
		}

		// methods

		public static Stage Get()
		{
			return s_this;
		}

		public static Stage Create( bool _isEditable )
		{
			// Collections and items load only on first creation; later calls ignore the flag and
			// return the existing instance.
			if (s_this == null)
			{
				s_this = new Stage( _isEditable );
                ReadCollections();
                MapStageItems();
			}
            return s_this;
		}

		public static void Destroy()
		{
			// Requires a prior Create, since s_this is dereferenced unchecked.
			s_this.ShutdownStage();
			s_this = null;

			// Grooves must register again through AddGroove before the next InitialiseStage can
			// order them.
			s_allGrooves.Clear();
            s_allCollections.Clear();
            s_stageItemMap.Clear();
		}

		public void InitialiseStage(StageDesc _sDesc)
		{
            // Find returns null when the object is absent, and the matching camera switch then
            // does nothing.
            m_stageCameraObj = GameObject.Find("StageCamera");
            m_editorCameraObj = GameObject.Find("EditorCamera");

            GameController.ResManager.LoadGroup("GUIStageProps");
			GameController.ResManager.LoadGroup("GUIStage");
			GameController.ResManager.LoadGroup("GUITricks");

			//We need to make sure we clear in camera anchored items in the map
			GameController.ResManager.UnloadGroup("GUICollars");
            GameController.ResManager.UnloadGroup("GUIPendants");
			GameController.ResManager.UnloadGroup("GUISmallBalls");
			GameController.ResManager.UnloadGroup("GUILargeBalls");
			GameController.ResManager.UnloadGroup("GUISkipping");
			GameController.ResManager.UnloadGroup("GUIFlyingDiscs");

            // A null argument falls back to GameState.ActiveStageDesc.
            m_stageDesc = _sDesc != null ? _sDesc : GameState.ActiveStageDesc;

			Stage.Get().PopulateGrooveStructure( m_stageDesc );

			foreach( StageGrooveScript groove in m_sortedGrooves )
			{
				try
				{
                    // A NullReferenceException from one groove is logged, and the loop carries on
                    // with the remaining grooves.
                    groove.Initialize(m_stageDesc);
				}
				catch( System.NullReferenceException ex )
				{
					Dbg.LogWarning( "You are trying to access a groove that may not exist" );
					Dbg.LogError( ex.ToString() );
				}
			}

			// Three wrapping steps back from index 0: with 7 grooves the selection goes 0→6→5→4,
			// and each step deselects and selects along the way. An empty groove list throws here.
			DecrementSelectedGroove();
			DecrementSelectedGroove();
			DecrementSelectedGroove();
		}

		public void ShutdownStage()
		{
			m_sortedGrooves.Clear();
		}

		public void PopulateGrooveStructure( StageDesc _sDesc )
		{
            // Measured over every registered groove, scenery included, as the start-to-end
            // distance.
            m_maxGrooveLength = 0.0f;

			List<StageGrooveScript> grooves = new List<StageGrooveScript>();
            StageGrooveScript background = null;
			StageGrooveScript foreground = null;

            foreach( KeyValuePair<string, StageGrooveScript> groove in s_allGrooves )
			{
				StageGrooveScript g = groove.Value;

                float grooveLength = ( g.EndPosition - g.StartPosition ).magnitude;
                if( grooveLength > m_maxGrooveLength )
                {
                    m_maxGrooveLength = grooveLength;
                }

				// Ordinary grooves (Small..MaxSize) go into the list. For scenery, only the last
				// Background and the last Foreground seen are kept.
				if( g.MaxItemSize <= StageItem.StageItemSize.MaxSize )
				{
					grooves.Add(g);
				}
				else
				{
					if (g.MaxItemSize == StageItem.StageItemSize.Background)
                    {
                        background = g;
                    }
                    if (g.MaxItemSize == StageItem.StageItemSize.Foreground)
					{
                        foreground = g;
					}
				}
			}

            if (m_isEditable)
            {
                // Sorts by end-position z, ascending. The list holds only ordinary grooves, so the
                // comparer's zero branch is never reached.
                grooves.Sort(delegate(StageGrooveScript g1, StageGrooveScript g2)
                {
                    if (g1.MaxItemSize <= StageItem.StageItemSize.MaxSize)
                    {
                        return g1.EndPosition.z.CompareTo(g2.EndPosition.z);
                    }

                    return 0;
                });
            }

            // Resulting order: background first when present, then ordinary grooves, then
            // foreground last.
            if (background != null)
            {
                m_sortedGrooves.Add(background);
            }
			m_sortedGrooves.AddRange( grooves );
			if( foreground != null )
			{
				m_sortedGrooves.Add( foreground );
			}
		}

		public static void AddGroove( StageGrooveScript _groove )
		{
			// Dictionary.Add throws ArgumentException if a groove with the same name is already
			// registered. The call also creates groove data in the active stage description.
			s_allGrooves.Add( _groove.gameObject.name, _groove );
			GameState.ActiveStageDesc.CreateGrooveData( _groove.gameObject.name );
		}

		public static void RemoveGroove( StageGrooveScript _groove )
		{
			s_allGrooves.Remove( _groove.gameObject.name );
		}

		public static void SetGroovesVisible( bool _visible )
		{
            foreach (KeyValuePair<string, StageGrooveScript> groove in s_allGrooves)
			{
                // Covers every registered groove object, not only the ordered list.
                groove.Value.gameObject.EnableRender(_visible);
			}
		}

		private void SetStageVisible( bool _visible )
		{
            foreach (StageGrooveScript groove in m_sortedGrooves)
            {
                // Grooves without a prop object are skipped; each named scene object is looked up
                // on every call and skipped when it is missing.
                if (groove.GroovePropObject != null)
                {
                    groove.GroovePropObject.EnableRender(_visible);
				}
            }

			//Make sure we reset the vendors...
            GameObject theatre = GameObject.Find("Env_Stage_TheatreWagon");
			if( theatre != null )
			{
				theatre.EnableRender( _visible );
			}
            GameObject market = GameObject.Find("Env_Stage_Market");
			if( market != null )
			{
				market.EnableRender( _visible );
			}
		}

		public void Update()
		{
		}

		public void SetProp( UnlockableItemID _propObj )
		{
			m_sortedGrooves[ m_selectedGrooveIndex ].SetPropObject( _propObj );
		}

		public void ClearSelectedGroove()
		{
			// Clearing means assigning Unlockable_None as the prop.
			m_sortedGrooves[ m_selectedGrooveIndex ].SetPropObject( UnlockableItemID.Unlockable_None );
		}

		public float GetSelectedGroovePropPosition()
		{
			return m_sortedGrooves[ m_selectedGrooveIndex ].GrooveProp;
		}

		public StageItem.StageItemSize GetSelectedGrooveSize()
		{
			return m_sortedGrooves[ m_selectedGrooveIndex ].MaxItemSize;
		}

		public float GetSelectedGrooveModifier()
		{
			// Passes the longest groove length found in PopulateGrooveStructure.
			return m_sortedGrooves[ m_selectedGrooveIndex ].GetModifier( m_maxGrooveLength );
		}

		public UnlockableItemID GetSelectedGrooveItemID()
		{
			return m_sortedGrooves[ m_selectedGrooveIndex ].GroovePropItem;
		}

		public void SetGroovePropPosition( float _groovePlacement )
		{
			m_sortedGrooves[ m_selectedGrooveIndex].SetPropObjectPosition( _groovePlacement );
		}

        public void SwitchToEditorCamera()
        {
            if (m_editorCameraObj != null)
            {
                // Copies the editor object's pose onto the main camera and records that the stage
                // view is off.
                Camera.main.transform.position = m_editorCameraObj.transform.position;
                Camera.main.transform.rotation = m_editorCameraObj.transform.rotation;

                m_stageCamera = false;
            }
        }

        public void SwitchToStageCamera()
        {
            if (m_stageCameraObj != null && Camera.main != null)
            {
                Camera.main.transform.position = m_stageCameraObj.transform.position;
                Camera.main.transform.rotation = m_stageCameraObj.transform.rotation;

                m_stageCamera = true;
            }
        }

        public void SwitchCamera()
        {
            // The flag is flipped first, and the chosen switch sets it again when it succeeds; if
            // the target camera object is missing, the flip stays.
            m_stageCamera = !m_stageCamera;

            if (m_stageCamera)
            {
                SwitchToStageCamera();
            }
            else
            {
                SwitchToEditorCamera();
            }
        }

		// members
		static Stage s_this = null;

		/// <summary>
		/// Keyed by GameObject name and filled as grooves call AddGroove.
		/// </summary>
		static Dictionary<string, StageGrooveScript> s_allGrooves = new Dictionary<string, StageGrooveScript>();

        static Dictionary<string, StageCollection> s_allCollections = new Dictionary<string, StageCollection>();
        static Dictionary<UnlockableItemID, StageItem> s_stageItemMap = new Dictionary<UnlockableItemID, StageItem>();

        static string s_configPath = "StageGame/";
        static string s_fileLocation = "Environments/Stage/StageObjectPrefabs/";

		protected static string s_stageCollections = "StageCollections.xml";

		/// <summary>
		/// Set once at construction; it decides whether grooves are sorted.
		/// </summary>
		bool m_isEditable;

		bool m_isVisible = true;
        bool m_stageCamera = true;
        bool m_editable = true;

		GameCodeShared.StageDesc m_stageDesc;

		List<StageGrooveScript> m_sortedGrooves;
        GameObject m_stageCameraObj;
        GameObject m_editorCameraObj;

        float m_maxGrooveLength;

		/// <summary>
		/// Starts at 0, the background groove when one exists.
		/// </summary>
		int m_selectedGrooveIndex;
	}

	[Serializable]
	public class StageItem
	{
		[XmlAttribute( AttributeName = "Prefab" )]
		public string m_itemPrefab;

		[XmlAttribute( AttributeName="UnlockableID" )]
		public UnlockableItemID m_unlockableID;

		[XmlAttribute( AttributeName = "GUITexture" )]
		public string m_guiTexture;
		
		//Used for collision detection and spacing/size placement
		[XmlAttribute( AttributeName = "ItemSize" )]
		public StageItemSize m_itemSize = StageItemSize.MaxSize;

		/// <summary>
		/// Comparisons depend on this order: Small 0, Medium 1, Large 2, MaxSize 3, Foreground 4,
		/// Background 5.
		/// </summary>
		public enum StageItemSize
		{
			Small		= 0,
			Medium,
			Large,
			MaxSize,
			Foreground,
			Background
		} ;
	} ;

	[Serializable]
	public class StageCollection
	{
		[XmlAttribute( AttributeName = "Name" )]
		public string m_collectionName = "Collection Name";

		[XmlElement( "CollectionTitle" )]
		public string m_collectionTitle = "Collection Title";

		[XmlElement( "CollectionDesc" )]
		public string m_collectionDesc = "Collection Description";

		[XmlElement( "BGItem" )]
		public StageItem m_bg;

		[XmlElement( "FGItem" )]
		public StageItem m_fg;

		/// <summary>
		/// Has no XML attribute, so XmlSerializer maps it to an element named after the field.
		/// </summary>
		public StageItem[] m_collectionProps;

		private StageCollection( StageCollection _stageSet )
		{
		}

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor.
		/// </summary>
		public StageCollection()
		{
	
		}
	} ;

} // namespace StageGame
