/*
 * Base for timed coin-collection events. Subclasses implement HandleTouch and HandleCollision
 * using the TestTouch and TestCollision helpers, which credit a hit coin's value to MoneyCollected
 * and MoneyManager and play its collection effects. Advance checks OnTimeout, then OnAdvance; the
 * first that returns true marks results reported and clears the mini-game screen's coin-event
 * flag. Coin prototypes (value, touch radius, scene object name) are read from XML into a static
 * dictionary, bound to scene objects on the first Coin.Create, and unbound by OnMinigameDestroy.
 * Each Coin clones its bound prototype object and handles its own visibility, effects and hit
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using GameCodeShared;
using UnityEngine;

namespace GameCodeShared
{
    public abstract class CoinEvent
    {
        /// <summary>
        /// Running sum of the values of coins collected through the Test helpers; TotalValue is
        /// only ever set by subclasses.
        /// </summary>
        public uint MoneyCollected  { get; protected set; }
        public uint TotalValue      { get; protected set; }
        /// <summary>
        /// Set from the constructor argument; the private setter leaves subclasses read-only
        /// access.
        /// </summary>
        public float TimeRemaining  { get; private set; }
        public bool Reported        { get; private set; }

        protected CoinEvent(float _initialTime)
        {
            TimeRemaining = _initialTime;
            MoneyCollected = 0;
            Reported = false;
        }

        public abstract bool HandleTouch(Vector2 _touchPosTS);
        /// <summary>
        /// Forwards a gesture's touch position to the subclass's touch-space overload.
        /// </summary>
        public bool HandleTouch(GestureLib.GestureState _newTouch)
        {
            return HandleTouch(_newTouch.TouchPosition);
        }
        public abstract bool HandleCollision(Vector3 _position);

        /// <summary>
        /// Collectable coins run from Bronze to Diamond; END_OF_COINS marks the end of that range
        /// and shares value 5 with CoinSpawnBag_Small. MAX (7) sizes the prototype dictionary and
        /// is rejected by Coin.Create.
        /// </summary>
        protected enum CoinType
        {
            Bronze,
            Silver,
            Gold,
            Ruby,
            Diamond,
            END_OF_COINS,
            CoinSpawnBag_Small = END_OF_COINS,
            CoinSpawnBag_Large,
            MAX
        }

        /// <summary>
        /// Credits a coin only if it exists, has finished spraying and the touch hits it;
        /// TouchIntersects also rejects hidden coins, and collection hides the coin, so one coin
        /// cannot be counted twice.
        /// </summary>
        protected bool TestTouch(Coin _coin, Vector2 _touchPosTS)
        {
            if(_coin != null &&
               _coin.SprayComplete &&
               _coin.TouchIntersects(_touchPosTS))
            {
                MoneyCollected += _coin.Value;
                MoneyManager.Award(_coin.Value, true);

                FrontEnd.GUI.MiniGameXPBarScreen.SpawnPosition 
                    = _coin.GameObject.transform.position;

                _coin.DoCollectionEffects();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Stops at the first hit, so one touch collects at most one coin.
        /// </summary>
        protected bool TestTouch(IEnumerable<Coin> _coins, Vector2 _touchPosTS)
        {
            foreach(Coin coin in _coins)
            {
                if(TestTouch(coin, _touchPosTS))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Intersects ignores visibility, so callers must filter out already collected coins, as
        /// the list overload does.
        /// </summary>
        protected bool TestCollision(Coin _coin, Vector3 _position)
        {
            if(_coin != null &&
               _coin.SprayComplete &&
               _coin.Intersects(_position))
            {
                MoneyCollected += _coin.Value;
                MoneyManager.Award(_coin.Value, true);

                FrontEnd.GUI.MiniGameXPBarScreen.SpawnPosition 
                    = _coin.GameObject.transform.position;

                _coin.DoCollectionEffects();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the touch version this checks every coin, so one collision can collect several;
        /// null and hidden coins are skipped.
        /// </summary>
        protected bool TestCollision(IEnumerable<Coin> _coins, Vector3 _position)
        {
            bool hit = false;
            foreach(Coin coin in _coins)
            {
                    if (coin == null)
                {
                	continue;
                }
                if(coin.Visible && TestCollision(coin, _position))
                {
                    hit = true;
                }
            }
            return hit;
        }

        public virtual void ConnectCoinsToObject(GameObject gameObject)
        {
        }

        /// <summary>
        /// Returns true once the event is finished. The _time argument reaches only OnAdvance.
        /// After results are reported, later calls still return true, and the coin-event flag is
        /// set to false on every path once reported.
        /// </summary>
        public bool Advance(float _time)
        {
            if(OnTimeout())
            {
                ReportResults();
                FrontEnd.GUI.MiniGameScreen.IsCoinEvent = false;
                return true;
            }

            if(OnAdvance(_time))
            {
                ReportResults();
                FrontEnd.GUI.MiniGameScreen.IsCoinEvent = false;
                return true;
            }

            FrontEnd.GUI.MiniGameScreen.IsCoinEvent = !Reported;

            return Reported;
        }

        protected virtual bool OnAdvance(float _time)
        {
            return false;
        }

        protected virtual bool OnTimeout()
        {
            return false;
        }

        /// <summary>
        /// Guards against double reporting: a second call only logs an error and leaves Reported
        /// true.
        /// </summary>
        private void ReportResults()
        {
            if(Reported)
            {
                Dbg.Log("ERROR: Trying to report a CoinEvent more than once");
                return;
            }
            Reported = true;
        }

        public static void OnMinigameDestroy()
        {
            CoinPrototype.DestroyPrototypes();
        }

        public static void ReadCoinPrototypeXML(XmlReader _reader)
        {
            CoinPrototype.ReadFromXML(_reader);
        }

        /// <summary>
        /// Per-type coin settings read from XML, shared statically by all coin events.
        /// </summary>
        protected class CoinPrototype
        {
            private const string c_xml_elementName_coin = "Coin";
            private const string c_xml_elementName_coinDrop = "CoinDrop";
            private const string c_xml_attribName_type = "Type";
            private const string c_xml_attribName_value = "Value";
            private const string c_xml_attribName_touchRadius = "TouchRadius";
            private const string c_xml_attribName_prefab = "Prefab";

            private readonly string m_prototypeName;

            private CoinPrototype(uint _value, string _prototypeName, float _touchRadius)
            {
                Value = _value;
                m_prototypeName = _prototypeName;
                TouchRadius = _touchRadius;
            }

            /// <summary>
            /// Null until ReadFromXML runs, so Get, GetCoinTypes, CreatePrototypes and
            /// DestroyPrototypes all require the XML to be read first.
            /// </summary>
            private static Dictionary<CoinType, CoinPrototype> s_coins = null;

            public static bool Initialised { get; private set; }
            public uint Value { get; private set; }
            public GameObject Prototype { get; private set; }
            public float TouchRadius { get; private set; }

            /// <summary>
            /// The dictionary indexer throws KeyNotFoundException for a type that no valid XML
            /// element defined.
            /// </summary>
            public static CoinPrototype Get(CoinType _type)
            {
                return s_coins[_type];
            }

            public static IEnumerable<CoinType> GetCoinTypes()
            {
                return s_coins.Keys;
            }

            /// <summary>
            /// Binds each prototype to a loaded scene object found by name with GameObject.Find.
            /// Missing objects are logged and left null, yet Initialised is still set, so there is
            /// no retry until DestroyPrototypes.
            /// </summary>
            public static void CreatePrototypes()
            {
                foreach(CoinPrototype prototype in s_coins.Values)
                {
                    prototype.Prototype = GameObject.Find(prototype.m_prototypeName);
                    if(prototype.Prototype == null)
                    {
                        Dbg.Log("ERROR: Unable to find coin drop prefab '" + prototype.m_prototypeName + "'");
                    }
                }
                Initialised = true;
            }

            public static void DestroyPrototypes()
            {
                foreach(CoinPrototype prototype in s_coins.Values)
                {
                    prototype.Prototype = null;
                }
                Initialised = false;
            }

            /// <summary>
            /// Replaces any earlier prototypes. Each Coin element becomes one entry; a later
            /// duplicate Type overwrites an earlier one. CoinDrop elements go to CoinDropEvent, and
            /// any other node is stepped over with Read. Skip moves past a whole element after it
            /// is handled or rejected.
            /// </summary>
            public static void ReadFromXML(XmlReader _reader)
            {
                s_coins = new Dictionary<CoinType, CoinPrototype>((int)CoinType.MAX);
                
                _reader.MoveToContent();
                
                while (!_reader.EOF)
                {
                    if(_reader.Name.Equals(c_xml_elementName_coin))
                    {
                        CoinType coinType;
                        try
                        {
                            // Case-insensitive; a missing attribute or unknown name throws and is
                            // caught below, so Type="gold" maps to Gold.
                            coinType = (CoinType)Enum.Parse(typeof(CoinType), 
                                                            _reader.GetAttribute(c_xml_attribName_type), 
                                                            true);
                        }
                        catch
                        {
                            Dbg.Log("ERROR parsing CoinPrototype: missing or malformed Type attribute!");
                            _reader.Skip();
                            continue;
                        }
                        
                        uint value;
                        // Value must parse as an unsigned integer in the invariant culture,
                        // otherwise the element is dropped.
                        if(!uint.TryParse(_reader.GetAttribute(c_xml_attribName_value), 
                                                               NumberStyles.Integer,
                                                               CultureInfo.InvariantCulture.NumberFormat, 
                                                               out value))
                        {
                            Dbg.Log("ERROR parsing CoinPrototype: no Value attribute found!");
                            _reader.Skip();
                            continue;
                        }

                        float touchRadius;
                        if(!float.TryParse(_reader.GetAttribute(c_xml_attribName_touchRadius), 
                                                                NumberStyles.Float,
                                                                CultureInfo.InvariantCulture.NumberFormat, 
                                                                out touchRadius))
                        {
                            // Defaults when TouchRadius is absent or malformed, e.g. Type="gold"
                            // Value="50" with no radius gives a Gold coin worth 50 with radius 10.
                            touchRadius = 10.0f;
                        }
                        string prefab = _reader.GetAttribute(c_xml_attribName_prefab);
                        if(prefab == null || prefab.Equals(string.Empty))
                        {
                            Dbg.Log("ERROR parsing CoinPrototype: no valid Prefab attribute found!");
                            _reader.Skip();
                            continue;
                        }

                        s_coins[coinType] = new CoinPrototype(value, prefab, touchRadius);

                        _reader.Skip();
                    }
                    else if(_reader.Name.Equals(c_xml_elementName_coinDrop))
                    {
                        CoinDropEvent.ReadConstantsXml(_reader);
                        _reader.Skip();
                    }
                    else
                    {
                        _reader.Read();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the bonus to the free-play coin total and shows two turquoise banners near the
        /// bottom: the "Bonus" label sits one text height above the amount. E.g. with a GUI height
        /// of 800, the offset is 160, so the amount is at -160 and the label at -(text height +
        /// 160).
        /// </summary>
        public static void DoBonusCollectionEffects(uint _value, Camera _camera)
        {
            FrontEnd.GUI.PlayOneShot(AudioLibrary.GetClip("GUI_pop_sparkle"));
            FrontEnd.GUI.FreePlayResults.Coins += _value;
            float offset = FrontEnd.GUI.Bounds.Height * 0.2f;
            GUIEngine.GUIText text = new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, 
                                                           FrontEnd.GUI.Local("GUI_Bonus"));
            GUIEngine.GUIBanner banner = new GUIEngine.GUIBanner(null, text, 2.0f)
            {
                Colour      = GUIEngine.GUIColour.Turquoise,
                VSpeed      = 20.0f
            };
            FrontEnd.GUI.Add(banner, 
                             GUIEngine.GUILocation.Bottom,
                             new Vector2(0, -(text.Size.y + offset)));

            text = new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, "+" + _value.ToString());

            banner = new GUIEngine.GUIBanner(null, text, 2.0f)
            {
                Colour      = GUIEngine.GUIColour.Turquoise,
                VSpeed      = 20.0f
            };

            FrontEnd.GUI.Add(banner, 
                             GUIEngine.GUILocation.Bottom,
                             new Vector2(0, -offset));
        }

        /// <summary>
        /// One spawned coin: a clone of its prototype object plus value, hit radius, visibility and
        /// effect state.
        /// </summary>
        protected class Coin
        {
            public CoinType Type { get; private set; }
            public uint Value { get; private set; }
            private float m_touchRadius;
            /// <summary>
            /// Backs Life and sets the duration of the flash effect.
            /// </summary>
            private float m_totalEffectTime;
            private float m_effectElapedTime;
            private float m_alphaEffect;

            private bool m_sprayComplete = true;
            public bool SprayComplete
            {
                get
                {
                    return m_sprayComplete;
                }
                set
                {
                    m_sprayComplete = value;
                }
            }
            private float m_sprayTime;
            public float SprayTime
            { 
                get
                {
                    return m_sprayTime;
                }
                set
                {
                    m_sprayTime = value;
                }
            }

            public float Life
            {
                get
                {
                    return m_totalEffectTime;
                }
                set
                {
                    m_totalEffectTime = value;
                }
            }

            public float CurrentLife
            {
                get
                {
                    return m_time;
                }
                set
                {
                    m_time = value;
                }
            }


            /// <summary>
            /// Backs CurrentLife.
            /// </summary>
            private float m_time;
            private CoinEffectComponent m_coinEffectComponent;
            public CoinEffectComponent EffectComponent
            {
                get
                {
                    return m_coinEffectComponent;
                }
            }
            public GameObject GameObject { get; private set; }

            private bool m_visible = true;
            public bool Visible 
            { 
                get
                {
                    return m_visible;
                }
                // Private, so only collection and timeout effects hide a coin; hidden coins fail
                // TouchIntersects and the list collision test.
                private set
                {
                    if(m_visible != value)
                    {
                        m_visible = value;
                        if(GameObject != null)
                        {
                        }
                    }
                }
            }

            private bool m_flashing;
            public bool Flashing
            { 
                get
                {
                    return m_flashing;
                }
                set
                {
                    if(m_flashing != value)
                    {
                        m_flashing = value;
                    }
                }
            }

            private Coin(CoinType _type, CoinPrototype _prototype)
            {
                Type = _type;
                Value = _prototype.Value;
                m_touchRadius = _prototype.TouchRadius;

                // Cloned at the origin, turned 90 degrees about z; render queue 3600 draws it
                // after Unity's standard transparent queue (3000).
                GameObject = (GameObject)GameObject.Instantiate(_prototype.Prototype, Vector3.zero, Quaternion.Euler(0, 0, 90));
                GameObject.renderer.material.renderQueue = 3600;

                m_coinEffectComponent = GameObject.GetComponent<CoinEffectComponent>();

                DoSpinEffects();
            }

            /// <summary>
            /// Same as Create, but replaces the prototype's value when a coin was made.
            /// </summary>
            public static Coin Create(CoinType _type, uint _overrideValue)
            {
                Coin coin = Create(_type);
                if(coin != null)
                {
                    coin.Value = _overrideValue;
                }
                return coin;
            }

            /// <summary>
            /// Returns null for MAX or when the type's prototype is unbound; binds all prototypes
            /// lazily on first use.
            /// </summary>
            public static Coin Create(CoinType _type)
            {
                if(_type == CoinType.MAX)
                {
                    return null;
                }

                if(!CoinPrototype.Initialised)
                {
                    CoinPrototype.CreatePrototypes();
                }

                CoinPrototype prototype = CoinPrototype.Get(_type);
                if(prototype == null || prototype.Prototype == null)
                {
                    return null;
                }

                return new Coin(_type, prototype);
            }

            public void DoSpinEffects()
            {
                if(m_coinEffectComponent != null)
                {
                    m_coinEffectComponent.BeginSpin(2.5f);
                }
            }

            public void DoFlashEffects()
            {
                // Fades the material's current colour toward zero alpha over the coin's Life; does
                // nothing when hidden or when no effect component exists.
                if(Visible)
                {
                    Color color = GameObject.transform.renderer.material.color;
                    if(m_coinEffectComponent != null)
                    {
                        m_coinEffectComponent.BeginColorFade(new Color(color.r, color.g, color.b, 0.0f), 
                                                             0.05f, 
                                                             0.1f, 
                                                             m_totalEffectTime);
                    }
                }
            }

            /// <summary>
            /// Adds the value to the free-play results here; the money award itself is made by the
            /// Test helpers. The coin fades out through its effect component, or is destroyed if it
            /// has none, and a "+value" banner appears 20 units above and 10 to the right of it.
            /// </summary>
            public void DoCollectionEffects()
            {
                this.Visible = false;

                FrontEnd.GUI.PlayOneShot(AudioLibrary.GetClip("GUI_coins"), 0.5f);
                FrontEnd.GUI.FreePlayResults.Coins += Value;

                if(m_coinEffectComponent != null)
                {
                    m_coinEffectComponent.BeginFade(0.0f, 0.1f);
                }
                else
                {
                    GameObject.Destroy(GameObject);
                }

                GUIEngine.GUIText text = new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, "+" + Value.ToString());
                GUIEngine.GUIBanner banner = new GUIEngine.GUIBanner(null, text, 1.0f);
                banner.Colour = GUIEngine.GUIColour.Yellow;
                banner.VSpeed = 20;

                Vector3 pos = GameObject.transform.position;
                pos.y += 20.0f;
                pos.x += 10.0f;

                FrontEnd.GUI.Add(banner, pos);
            }

            /// <summary>
            /// Requires an effect component. Passes a random value in [0, 0.999] as the first
            /// argument of the pickup animation.
            /// </summary>
            public void DoTimeoutEffects()
            {
                this.Visible = false;
                FrontEnd.GUI.FreePlayResults.Coins += Value;

                m_coinEffectComponent.BeginAnimateCoinPickup(GameState.RandomSeeded.Next(1000) * 0.001f, Value, GameObject.transform.position);
            }

            /// <summary>
            /// Intersects the touch ray, from depth 1 to depth 2000, with the plane through the
            /// coin facing the camera. Solving dot(camDir, start + t·trcVec − coinPos) = 0 gives t
            /// = qCoeff / pCoeff, and the hit counts if it lies within the touch radius of the
            /// coin; e.g. radius 10 needs a squared distance below 100.
            /// </summary>
            public bool TouchIntersects(Vector2 _touchPosTS)
            {
                if(!Visible || !m_sprayComplete)
                {
                    return false;
                }
            
                // We are going to use a ray-trace to work out where we've hit the coin
                Vector3 startPos3D  = CoordinateUtils.TouchSpaceToWorldSpace(_touchPosTS, 1.0f);
                Vector3 endPos3D    = CoordinateUtils.TouchSpaceToWorldSpace(_touchPosTS, 2000.0f);

                Vector3 coinPos     = GameObject.transform.position;
                Vector3 camDir      = (Camera.main.transform.position - GameObject.transform.position).normalized;

                Vector3 trcVec          = endPos3D - startPos3D;
                Vector3 camToCoinVec    = startPos3D - coinPos;

                float pCoeff = Vector3.Dot(camDir, trcVec);
                float qCoeff = -Vector3.Dot(camDir, camToCoinVec);
                float dist = qCoeff / pCoeff;
                
                Vector3 hitPos = startPos3D + (dist * trcVec);
                float distanceSqr = (hitPos - coinPos).sqrMagnitude;

                return(distanceSqr < m_touchRadius * m_touchRadius);
            }

            /// <summary>
            /// Compares against 2·r², an effective radius of r·√2; e.g. r = 10 accepts points
            /// within about 14.14 units.
            /// </summary>
            public bool Intersects(Vector3 _position)
            {
                Vector3 diff = _position - GameObject.transform.position;
                float distanceSqr = diff.sqrMagnitude;
                return (distanceSqr < m_touchRadius * m_touchRadius + m_touchRadius * m_touchRadius);
            }
        }
    }
}
