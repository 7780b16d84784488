/*
 * One XML-mapped course entry that pairs a count (default 1) with a segment type (default Short).
 */
using UnityEngine;

namespace AgilityGame
{
  public class SegmentRun
  {
    [System.Xml.Serialization.XmlAttribute("Num")]
    public uint m_num = 1;
    [System.Xml.Serialization.XmlAttribute("Type")]
    public CourseSegmentType m_type = CourseSegmentType.Short;
  }
}
