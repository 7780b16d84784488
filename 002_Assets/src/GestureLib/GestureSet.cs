using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using GestureLib;

namespace GestureLib
{
	public class GesturePointCollection : List< Vector2 >
	{
		public GesturePointCollection() : base()
		{
		}

		public GesturePointCollection( int _maxPoints ) : base( _maxPoints )
		{
		}

		public GesturePointCollection( GesturePointCollection _other ) : base( _other )
		{
		}
	}
	/// <summary>
	/// This class defines a set of gestures and functions for adding / removing / accessing
	/// gestures in the set.
	/// </summary>
	public class GestureSet
	{
		/// <summary>
		///  XML element names which identify XML gesture definition fields.
		/// </summary>
		private const string c_xml_elementName_gesture		= "Gesture";
		
		/// <summary>
		/// This prefix is added to each gesture definition read from XML before the gesture is created.
		/// </summary>
		private const string c_filePathPrefix					= "";
		
		/// <summary>
		/// Gets the list of gestures in the Gesture Set.
		/// </summary>
		public List<Gesture> Gestures
		{
			get; private set;
		}

		/// <summary>
		/// Create an empty GestureSet which can be populated at run time, or which may
		/// be used as a container once gestures have been read from an XML file.
		/// </summary>
		public GestureSet()
		{
			Gestures = new List<Gesture>();
		}

		/// <summary>
		/// Take our XmlReader (which is typically opened to an XML file containing multiple XmlDocuments
		/// and use it to create an associated collection of Gesture definitions.
		/// </summary>
		public static GestureSet CreateFromXml( XmlReader _reader, bool _validateXml, bool _generateDebugData )
		{
			// The bool result is ignored. If no Gesture element is found, the loop below sees no
			// element and the set stays empty.
			_reader.ReadToDescendant( c_xml_elementName_gesture );
			var result = new GestureSet();
			while( _reader.MoveToContent( ) == XmlNodeType.Element )
			{
				// Reading stops at the first sibling that is not a Gesture element. Any Gesture
				// elements after it are not read.
				if( !_reader.LocalName.Equals( c_xml_elementName_gesture ) )
				{
					break;
				}

				// ReadElementContentAsString also moves the reader past this element, which is
				// what advances the loop.
				var gestureDefinition   = c_filePathPrefix + _reader.ReadElementContentAsString( );
				var gesture             = Gesture.Create( gestureDefinition, _validateXml, _generateDebugData );
				
				// When Gesture.Create returns null, that entry is skipped with no error.
				if( gesture != null )
				{
					result.AddGesture( gesture );
				}
			}

			return result;
		}

		/// <summary>
		/// Add a Gesture to the set (at run time) by explicitly creating it, rather
		/// than reading from XML.
		/// </summary>
		public void AddGesture( Gesture _gesture )
		{
			// There is no null or duplicate check here.
			Gestures.Add( _gesture );
		}

		/// <summary>
		/// Get a gesture by name. This will do a case insensitive search and return the first match found.
		/// </summary>
		public Gesture GetGesture( string _name )
		{
			foreach( var g in Gestures )
			{
				// The comparison uses current-culture rules. When two gestures share a name, only
				// the earlier one is ever returned.
				if( String.Equals( g.Name, _name, StringComparison.CurrentCultureIgnoreCase ) )
				{
					return g;
				}
			}
			
			return null;
		}

		public void RemoveGesture( Gesture _gesture )
		{
			// List.Remove drops only the first equal entry.
			var result = Gestures.Remove( _gesture );
		}

		public void DrawDebug( IGestureDebugRenderer _renderer )
		{
			foreach( var gesture in Gestures )
			{
				gesture.DrawDebug( _renderer );
			}
		}
	}
}
