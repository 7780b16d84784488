/*
 * Holds head-look tuning values as public floats that XmlSerializer reads or writes, each under
 * the element name its XmlElement attribute gives.
 */
using System.Xml.Serialization;

// for Writing out a default XML file
public class HeadLookControllerData
{
	/// <summary>
	/// Explicit element names keep existing XML files readable even if a field is renamed.
	/// </summary>
	[XmlElement("BlendInOutRate")]
	public float BlendInOutRate;

	[XmlElement("HeadRotationRate")] 
	public float HeadRotationRate;

	[XmlElement("EyeRotationRate")]
	public float EyeRotationRate;

	[XmlElement("HeadConeAngle")] 
	public float HeadConeAngle;

	[XmlElement("EyeConeAngle")]
	public float EyeConeAngle;

	[XmlElement("ProceduralHeadRollAngle")]
	public float ProceduralHeadRollAngle;
}
