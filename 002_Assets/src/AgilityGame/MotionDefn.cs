using System;
using System.Xml.Serialization;

namespace AgilityGame
{
	// Defines a pair of animations.
	public class PairedAnimInfo
	{
		// First anim.
		[XmlAttributeAttribute("Part1")]
		public string m_startAnim;

		// Second anim.
		[XmlAttributeAttribute("Part2")]
		public string m_endAnim;

		// Type of splash (Water, Sand)
		[XmlAttributeAttribute("SplashType")]
		public SplashType m_splashType;

		// When to trigger any splash as a 0->1 prop through the action.
		[XmlAttributeAttribute("SplashAt")]
		public float m_splashTime = -1;
	}

	public class MotionDef
	{
		// Type of anim. The max number is a directly accessed array. Must never be out of bounds
		[XmlAttributeAttribute("Type")]
		public MotionType m_type;

		// Motion type shown is the replay queue if a obstacle has limited space - jump is used
		[XmlAttributeAttribute("ShortType")]
		public MotionType m_unitLengthAlternative = MotionType.StdJump;

		// Number of lane positions to move, multiplied by unitStride to get a length
		[XmlAttributeAttribute("Moves")]
		public int m_moves = 2;

		// Whether this motion ends the game when played
		internal bool m_endsGame;

		// Different framelength versions
		[XmlElementAttribute("Animations")]
		public PairedAnimInfo[] m_pairedAnims;

		private static MotionDef[] s_motionDefns = null;

		static public int GetNumDefs() { return s_motionDefns.Length; }
		/// <summary>
		/// EnsureDefns must have run first; before that the array is null and every accessor
		/// throws.
		/// </summary>
		static public MotionDef GetDef(MotionType _type) { return s_motionDefns [(int)_type]; }
		static public MotionDef GetDef(int _idx) { return s_motionDefns [_idx]; }
		static public void EnsureDefns()
		{
			if(s_motionDefns == null)
			{
				// Sized by the enum, so definitions whose Type index is at or past NumMotionTypes
				// are skipped. A duplicate Type overwrites the earlier entry.
				s_motionDefns = new MotionDef[(int)MotionType.NumMotionTypes];
				System.Type[] classes = new System.Type[]
				{
					typeof(PairedAnimInfo)
				};
				XmlSerializer ser = new XmlSerializer(typeof(MotionDef[]), classes);

				string path = AgilityGameScript.ConfigPath() + "MotionDefns.xml";

				MotionDef[] defns;
				using(System.IO.Stream stream = TitleContainer.OpenStream(path))
				{
               				defns = (MotionDef[])ser.Deserialize(stream);
				}

				const string catAgilityCoursePrefix = "Cat_AgilityCourse_";
				foreach(MotionDef def in defns)
				{
					int idx = (int)def.m_type;
					if(idx < s_motionDefns.Length)
					{
						s_motionDefns [idx] = def;
						// A non-positive Moves flags a game-ending motion and keeps its magnitude:
						// -3 becomes 3 moves with m_endsGame set. 0 stays 0 and still ends the
						// game.
						if(s_motionDefns [idx].m_moves <= 0)
						{
							s_motionDefns [idx].m_moves = -s_motionDefns [idx].m_moves;
							s_motionDefns [idx].m_endsGame = true;
						}
						foreach(PairedAnimInfo anim in def.m_pairedAnims)
						{
							// Only non-empty names get the prefix, so "Run" becomes
							// "Cat_AgilityCourse_Run".
							if(anim.m_startAnim != string.Empty)
							{
								anim.m_startAnim = catAgilityCoursePrefix + anim.m_startAnim;
							}
							if(anim.m_endAnim != string.Empty)
							{
								anim.m_endAnim = catAgilityCoursePrefix + anim.m_endAnim;
							}
						}
					}
				}
				// Every motion type needs a definition in the file, otherwise loading throws and
				// names the first missing type.
				for(int cc = 0; cc < s_motionDefns.Length; cc++)
				{
					if(s_motionDefns [cc] == null)
					{
						MotionType type = (MotionType)cc;
						throw new Exception("Unable to find motion defn for: " + type.ToString());

					}
				}

			}
		}


		static MotionDef[] CreateExampleDefns()
		{
			MotionDef[] defns = new MotionDef[(int)MotionType.NumMotionTypes];

			for(int cc = 0; cc < defns.Length; cc++)
			{
				defns [cc] = new MotionDef();
				defns [cc].m_type = (MotionType)cc;
				defns [cc].m_pairedAnims = new PairedAnimInfo[2];
				defns [cc].m_pairedAnims [0] = new PairedAnimInfo();
				defns [cc].m_pairedAnims [0].m_startAnim = "Cat_AgilityCourse_Run";
				defns [cc].m_pairedAnims [0].m_endAnim = "Cat_AgilityCourse_Run_End";
				defns [cc].m_pairedAnims [1] = new PairedAnimInfo();
				defns [cc].m_pairedAnims [1].m_startAnim = "AlternateCat_AgilityCourse_Run";
				defns [cc].m_pairedAnims [1].m_endAnim = "AlternateCat_AgilityCourse_Run";
			}
			return defns;
		}


	}
}
