using System;
using System.IO;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;

using Frontier.Containers;

namespace GestureLib
{
	//===================================================================
	//	Holds gesture capture recordings from the "GestureCaptures" resources
	//	as GestureRecordingPlayback objects
	//=================
	public class GestureDebugPlaybackDirectory
	{
		//===========================================================================================
		//  Singleton instance of the playback directory
		//===================================
		private static GestureDebugPlaybackDirectory s_instance = null;
		public static GestureDebugPlaybackDirectory Instance
		{
			get
			{
				Instantiate();
				return s_instance;
			}
		}

		//===========================================================================================
		//	Instantiate singleton
		//======================
		public static void Instantiate()
		{
			if ( s_instance == null )
			{
				s_instance = new GestureDebugPlaybackDirectory();
			}
		}

		//===========================================================================================
		//	Constructor
		//=============
		private GestureDebugPlaybackDirectory()
		{
			m_gestureLibrary	= new List<List<GesturePosition>>();
			m_playbackObjects	= new List<GestureRecordingPlayback>();
		}

		//-----------------------------------------
		public int GestureLibrarySize { get { return m_gestureLibrary.Count; } }

		//===========================================================================================
		//	Process a position
		//====================================
		private bool ProcessPosition( ref GesturePosition _position, bool _hasX, bool _hasY, bool _hasTimestamp, float width, float height )
		{
			// Only add gesture point if we have all 3 values
			bool hasAllValues = ( _hasX && _hasY && _hasTimestamp );
			if ( hasAllValues )
			{
                // Normalise the values from whatever the screen resolution and context was in the plist
                _position.x /= width;
                _position.y /= height;

				return true;
            }

			return false;
		}

		//===========================================================================================
		//	Handle plist directory
		//======================
		private void HandlePlists()
		{
			// Get all plist text assets from the "GestureCaptures" resources
			UnityEngine.Object[] textAssets = UnityEngine.Resources.LoadAll( "GestureCaptures" );

			// Member variables
			string keyElement	= string.Empty;
			string currentValue = string.Empty;
			string currentNode	= string.Empty;

			// Open each one with the xml reader
			int renderIdx = 0;
			foreach ( UnityEngine.TextAsset text in textAssets )
			{
				// Create string reader and xml reader
				StringReader stringReader	= new StringReader( text.text );
				XmlReader reader			= XmlReader.Create( stringReader );

				// Create list collection and current position
				List<GesturePosition> recording = new List<GesturePosition>();
				GesturePosition currentPosition = new GesturePosition();

				//------------ Defaults (Values to override)
				// Resolution
				float resWidth = 1024f;
				float resHeight = 768f;

				// X Component
				bool hasXComponent = false;

				// Y Component
				bool hasYComponent = false;

				// Timestamp Component
				bool hasTimestampComponent = false;


				// Parse the XML
				while ( reader.Read() )
				{
					switch( reader.NodeType )
					{
						case XmlNodeType.Element:
							{
								// The current array of plist key/values we're looking at
								currentNode = reader.Name;
							}
							break;

						case XmlNodeType.Text:
							{
								// Grab the component - The keyElement may either be...
									// 1) A key
									// 2) An x-component
									// 3) A y-component
									// 4) A timestamp
								switch ( currentNode )
								{
									// The current key in the plist element
									case "key":
										{
											keyElement = reader.Value;
										}
										break;

									case "real":
									case "int":
										{
											// get the current value
											currentValue = reader.Value;

											// Test
											switch ( keyElement )
											{
												//////////////////////// Width Component
												case "width":
													{
														// Store this 
														resWidth = Convert.ToSingle( currentValue, CultureInfo.InvariantCulture );
													}
													break;

												//////////////////////// Height Component
												case "height":
													{
														// Store this 
														resHeight = Convert.ToSingle( currentValue, CultureInfo.InvariantCulture );
													}
													break;

												//////////////////////// X Component
												case "x":
													{
														// Store this
														hasXComponent		= true;
														currentPosition.x = Convert.ToSingle( currentValue, CultureInfo.InvariantCulture );
													}
													break;

												//////////////////////// Y Component
												case "y":
													{
														// Store this
														hasYComponent		= true;
														currentPosition.y	= Convert.ToSingle( currentValue, CultureInfo.InvariantCulture );
													}
													break;

												//////////////////////// Timestamp Component
												case "timestamp":
													{
														// Store this
														hasTimestampComponent	= true;
														currentPosition.timestamp = Convert.ToSingle( currentValue, CultureInfo.InvariantCulture );
													}
													break;
											}
										}
										break;

								} // [switch] currentNode

							}
							break;
					}

					// Process the position
					if ( ProcessPosition( ref currentPosition, hasXComponent, hasYComponent, hasTimestampComponent, resWidth, resHeight ) )
					{
						// Add to the render recording
						recording.Add( currentPosition );

						// New position object
						currentPosition = new GesturePosition();

						// Reset defaults
						hasXComponent			= false;
						hasYComponent			= false;
						hasTimestampComponent	= false;
					}

				} // [while] parse the XML

				// Add exactly what we've got.
				m_gestureLibrary.Add( recording );

				//---------------- Add the playback for now - in the future, should the memory become an issue, this can be removed - as the playback index is checked when being asked for
				m_playbackObjects.Add( new GestureRecordingPlayback( recording ) );
				m_playbackObjects[renderIdx].Name = text.name;

				// Start a new recording
				recording = new List<GesturePosition>();

				renderIdx++;
			}
		} // [handleTextAsset] end

		//-----------------------------------------
		public GestureRecordingPlayback PlaybackObjectForDirectoryEntry( int _index )
		{
			if ( _index >= m_gestureLibrary.Count )
			{
				return null;
			}
			
			if ( m_playbackObjects[_index] == null )
			{
				m_playbackObjects[_index] = new GestureRecordingPlayback( m_gestureLibrary[_index] );
			}

			return m_playbackObjects[_index];
		}

		//-----------------------------------------
		public GestureRecordingPlayback PlaybackObjectByName( string _name )
		{
			foreach ( GestureRecordingPlayback playback in m_playbackObjects )
			{
				if ( playback.Name == _name )
					return playback;
			}

			return null;
		}


		//===========================================================================================
		//	Member variables
		//=====================
		private List<List<GesturePosition>> m_gestureLibrary;

		//	All the game playback objects
		private List<GestureRecordingPlayback> m_playbackObjects;
	}
}
