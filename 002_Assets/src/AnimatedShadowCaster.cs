/*
 * Builds lists of short and long shadow shapes for an animated object from an XML declaration, and
 * registers the component with ShadowManager while it is alive. Assigning UnityShadowXMLPath
 * clears and refills both lists at once, resolving each declared bone name against the names of
 * this object's transforms. Start registers the component, OnDestroy deregisters it, and SetShadow
 * remembers the current state so repeated calls do not register or deregister twice.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class AnimatedShadowCaster : MonoBehaviour, ShadowManager.IAnimatedCaster
{
    public List<ShadowManager.ShortShadow> ShortShadows { get; private set; }
    public List<ShadowManager.LongShadow> LongShadows { get; private set; }
    /// <summary>
    /// The lists are created here so that CreateNewShadowList can always call Clear on them without
    /// a null check.
    /// </summary>
    public AnimatedShadowCaster()
    {
        ShortShadows = new List<ShadowManager.ShortShadow>();
        LongShadows = new List<ShadowManager.LongShadow>();
    }
    
    string m_unityShadowXMLPath;
    public string UnityShadowXMLPath
    {
        get { return m_unityShadowXMLPath; }
        // Each assignment reloads the file, even when the path has not changed.
        set { m_unityShadowXMLPath = value; CreateNewShadowList(); }
    }

    /// <summary>
    /// Changes only after a call has actually reached the manager, so if ShadowManager.Get is null
    /// the flag stays as it was and a later SetShadow call can still register.
    /// </summary>
    bool m_shadowRegistered;
    public void SetShadow(bool _enabled)
    {
        if (_enabled != m_shadowRegistered && ShadowManager.Get != null)
        {
            if (_enabled)
            {
                ShadowManager.Get.RegisterAnimatedShadow(this);
            }
            else
            {
                ShadowManager.Get.DeregisterAnimatedShadow(this);
            }
            m_shadowRegistered = _enabled;
        }
    }

    public void Start()
    {
        //Register the shadow
        SetShadow(true);
    }

    public void OnDestroy()
    {
        //Deregister the shadow
        SetShadow(false);
    }

    void CreateNewShadowList()
    {
        LongShadows.Clear();
        ShortShadows.Clear();

        // Includes this object's own transform; when several transforms share a name, the one
        // enumerated last wins the map entry.
        var allTransforms = gameObject.GetComponentsInChildren<Transform>();
        var transformMap = new Dictionary<string, Transform>();
        foreach (var tr in allTransforms)
        {
            transformMap[tr.name] = tr;
        }

        using (var xr = XmlFileUtils.OpenFileAsXmlReader(UnityShadowXMLPath, false))
        {
            // When the file cannot be opened, both lists are left empty because they were cleared
            // above.
            if (xr == null)
            {
                Debug.LogError(string.Format("Failed to open shadow declaration \"{0}\"", UnityShadowXMLPath));
                return;
            }
            while (xr.Read())
            {
                // Any element with another name is skipped, as are its attributes.
                if (xr.NodeType == System.Xml.XmlNodeType.Element && (xr.Name == "ShortShadow" || xr.Name == "LongShadow"))
                {
                    ShadowManager.Shadow shadow;

                    if (xr.Name == "ShortShadow")
                    {
                        var ss = new ShadowManager.ShortShadow();
                        var axis = xr["LongAxis"];
                        // Any value other than "X" or "Y", including a missing attribute, selects
                        // Z.
                        ss.LongAxis = axis == "X" ? ShadowManager.Shadow.Axis.X : (axis == "Y" ? ShadowManager.Shadow.Axis.Y : ShadowManager.Shadow.Axis.Z);
                        // The plain bone name is tried first and then the same name with a "!"
                        // prefix; if both lookups fail, Bone is left null, so both errors are
                        // logged and the shadow is still added.
                        if (!transformMap.TryGetValue(xr["Bone"], out ss.Bone) &&
                            !transformMap.TryGetValue("!" + xr["Bone"], out ss.Bone))
                        {
                            Debug.LogError(string.Format("Failed to find bone {0} in {1}", xr["Bone"], gameObject.name));
                        }
                        if (ss.Bone == null)
                        {
                            Debug.LogError(xr["Bone"] + " is somehow null");
                        }                    
                        ShortShadows.Add(ss);
                        shadow = ss;
                    }
                    else
                    {
                        var ls = new ShadowManager.LongShadow();
                        // The long shadow is added before its bones are resolved; attribute Bone1
                        // fills Bone0 and Bone2 fills Bone1.
                        LongShadows.Add(ls);
                        shadow = ls;
                        
                        if (!transformMap.TryGetValue(xr["Bone1"], out ls.Bone0) &&
                            !transformMap.TryGetValue("!" + xr["Bone1"], out ls.Bone0))
                        {
                            Debug.LogError(string.Format("Failed to find bone {0} in {1}", xr["Bone1"], gameObject.name));
                        }                        
                        
                        if (!transformMap.TryGetValue(xr["Bone2"], out ls.Bone1) &&
                            !transformMap.TryGetValue("!" + xr["Bone2"], out ls.Bone1))
                        {
                            Debug.LogError(string.Format("Failed to find bone {0} in {1}", xr["Bone2"], gameObject.name));
                        }                   
                    }

                    // Parsing uses the invariant culture, so "." is the decimal separator on any
                    // locale; a missing or malformed value throws out of the method, and shadows
                    // already added stay in the lists.
                    var heightStart = float.Parse(xr["FadeHeightStart"], NumberFormatInfo.InvariantInfo);
                    var heightEnd = float.Parse(xr["FadeHeightEnd"], NumberFormatInfo.InvariantInfo);
                    var width = float.Parse(xr["Width"], NumberFormatInfo.InvariantInfo);
                    var length = float.Parse(xr["Length"], NumberFormatInfo.InvariantInfo);
                    var xOffset = float.Parse(xr["XOffset"], NumberFormatInfo.InvariantInfo);
                    var zOffset = float.Parse(xr["ZOffset"], NumberFormatInfo.InvariantInfo);
                    // Stored as a reciprocal so the fade can be applied by multiplying, e.g. start
                    // 1 and end 3 give 0.5; equal heights give infinity rather than an exception.
                    shadow.FadeRangeRcp = 1.0f / (heightEnd - heightStart);
                    shadow.FadeStart = heightStart;
                    // Half extents, e.g. Width 2 and Length 4 give (1, 2).
                    shadow.Scale = new Vector2(width * 0.5f, length * 0.5f);
                    shadow.Offset = new Vector2(xOffset, zOffset);
                }
            }
        }
    }
}
