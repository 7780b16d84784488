/*
 * Lays out eight ground-level spots the cat can stand on, gives each a weight, and loads which
 * moves between spots exist and which animations play them. Create or Setup must run before any
 * other member, since they build m_catPositions and m_catMovements; SetForbiddenPositions can then
 * zero weights. ChooseCatPos draws a weighted random destination. CanCatMove and GetCatMovement
 * look up the move from one index to another, and GetCatPos and GetReadyAnims supply the target
 * point and the animations for the start position.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using Utils;

namespace BallGame
{
    /// <summary>
    /// One possible spot: a ground point and its relative odds in ChooseCatPos; a weight of zero
    /// removes it from the draw.
    /// </summary>
    internal class CatPosition
    {
        public Vector3 position { get; internal set;}
        public float baseWeight { get; internal set; }

        public CatPosition() { }

        public CatPosition(UIntPtr dummy) { }
    }
    /// <summary>
    /// Helper class to hold information about the cat's possible positions.
    /// </summary>
    public class MovementInfo
    {
        Vector3 m_nominalStart;
        CatPosition[] m_catPositions;
        /// <summary>
        /// Indexed [source, destination]; a null cell means no move exists between those spots.
        /// </summary>
        Movement[,] m_catMovements;
        /// <summary>
        /// Animations from the self-move entry of position 0; this stays null if the loaded data
        /// has none.
        /// </summary>
        string[] m_catReadyAnims;

        public MovementInfo() { }

        public static MovementInfo Create( Vector3 _cameraPos, Vector3 _hexagonCentre)
        {
            MovementInfo newMI = new MovementInfo();
            newMI.Setup( _cameraPos, _hexagonCentre);
            return newMI;
        }

        /// <summary>
        /// Indices at or beyond the position count are ignored: with eight positions, 9 has no
        /// effect, while 3 gets weight 0 and drops out of ChooseCatPos. A null array changes
        /// nothing.
        /// </summary>
        public void SetForbiddenPositions(uint[] _forbiddenPositions)
        {
            if (_forbiddenPositions != null)
            {
                uint numForbidden = (uint)m_catPositions.Length;
                foreach (uint i in _forbiddenPositions)
                {
                    if (i < numForbidden)
                    {
                        m_catPositions[i].baseWeight = 0.0f;
                    }
                }
            }
        }

        public void Setup(Vector3 _cameraPos, Vector3 _hexagonCentre)
        {
            m_nominalStart = _cameraPos;
            // Setting y to 0 keeps every spot on the ground plane whatever the camera height.
            m_nominalStart.y = 0.0f;
            float hexagonPosScale = 110.0f;
            float root3 = (float)Math.Sqrt(3.0);
            // _hexagonCentre is an offset from the flattened camera point, not a world position.
            Vector3 hexagonPos = m_nominalStart + _hexagonCentre;
            hexagonPos.y = 0.0f;

            //Setup possible catPositions
            m_catPositions = new CatPosition[8];
            for (uint i = 0; i < m_catPositions.Length; ++i)
            {
                m_catPositions[i] = new CatPosition();
            }
            m_catPositions[0].position = m_nominalStart + new Vector3( 0.0f, 0.0f, -25.0f );
            // Each offset has length 2, as sqrt(1 + 3) = 2, so after scaling, positions 1 to 6 sit
            // 220 units from the centre and 60 degrees apart, a regular hexagon; position 7 is its
            // centre and position 0 is 25 units from the camera point along -z.
            m_catPositions[1].position = hexagonPos + new Vector3( -1.0f, 0.0f,  1.0f * root3) * hexagonPosScale;
            m_catPositions[2].position = hexagonPos + new Vector3( -2.0f, 0.0f,  0.0f * root3) * hexagonPosScale;
            m_catPositions[3].position = hexagonPos + new Vector3( -1.0f, 0.0f, -1.0f * root3) * hexagonPosScale;
            m_catPositions[4].position = hexagonPos + new Vector3(  1.0f, 0.0f, -1.0f * root3) * hexagonPosScale;
            m_catPositions[5].position = hexagonPos + new Vector3(  2.0f, 0.0f,  0.0f * root3) * hexagonPosScale;
            m_catPositions[6].position = hexagonPos + new Vector3(  1.0f, 0.0f,  1.0f * root3) * hexagonPosScale;
            m_catPositions[7].position = hexagonPos;


            // Setup the odds of the cat going to each position
            m_catPositions[0].baseWeight = 0.0f;        // The start position is never a destination
            // Weights are relative: from position 7 the others total 5+3+2+2+3+5 = 20, so position
            // 1 has odds 5/20.
            m_catPositions[1].baseWeight = 5.0f;
            m_catPositions[2].baseWeight = 3.0f;
            m_catPositions[3].baseWeight = 2.0f;
            m_catPositions[4].baseWeight = 2.0f;
            m_catPositions[5].baseWeight = 3.0f;
            m_catPositions[6].baseWeight = 5.0f;
            m_catPositions[7].baseWeight = 4.0f;

            // Must be at least as large as m_catPositions, since CanCatMove and GetCatMovement
            // index both with the same pair.
            m_catMovements = new Movement[8,8];

            Movement[] allMovements = null;

            XmlSerializer mySerializer = new XmlSerializer(typeof(Movement[]));

            String localFilePath = BaseBallGame.configPath + "Movements.xml";
            using (Stream stream = TitleContainer.OpenStream(localFilePath))
            {
                allMovements = (Movement[])mySerializer.Deserialize(stream);
            }

            if(allMovements != null)
            {
                foreach (Movement myMovement in allMovements)
                {
                    // Null entries and indices outside the 8 by 8 table are skipped; a later entry
                    // for the same pair overwrites an earlier one.
                    if (myMovement != null && myMovement.m_srcIdx < (uint)m_catMovements.GetLength(0) && myMovement.m_dstIdx < (uint)m_catMovements.GetLength(1))
                    {
                        // A move whose source equals its destination goes in no cell: the one for
                        // position 0 supplies the ready animations and any other is dropped.
                        if (myMovement.m_srcIdx == myMovement.m_dstIdx)
                        {
                            //Process special case start and end movements
                            if (myMovement.m_srcIdx == 0)
                            {
                                m_catReadyAnims = myMovement.m_anims;
                            }
                        }
                        else
                        { 
                            m_catMovements[myMovement.m_srcIdx, myMovement.m_dstIdx] = myMovement;
                        }
                    }
                }
            }
            else
            {

                // When no data was read, every pair, including same-index ones, gets a move with
                // two generated names such as Move2:5 and AltMove2:5, and m_catReadyAnims stays
                // unset.
                for (uint i = 0; i < m_catMovements.GetLength(0); ++i)
                {
                    for (uint j = 0; j < m_catMovements.GetLength(1); ++j)
                    {
                        m_catMovements[i, j] = new Movement(i, j);
                        m_catMovements[i, j].m_anims = new String[2];
                        m_catMovements[i, j].m_anims[0] = String.Format("Move{0}:{1}", i, j);
                        m_catMovements[i, j].m_anims[1] = String.Format("AltMove{0}:{1}", i, j);
                    }
                }


                int numMovements = 0;
                foreach (Movement mov in m_catMovements)
                {
                    if (mov != null)
                    {
                        numMovements++;
                    }
                }
                // Counting first sizes the array exactly; the fill below decrements that count, so
                // movements land in reverse of the table's row-major order, with the last cell at
                // index 0.
                allMovements = new Movement[numMovements];
                foreach (Movement mov in m_catMovements)
                {
                    if (mov != null)
                    {
                        //NOT A BUG!  
                        allMovements[--numMovements] = mov;
                    }
                }


                // Serializes the generated table in the same Movement[] form the loader reads.
                mySerializer = new XmlSerializer(typeof(Movement[]));

                StringWriter textWriter = new StringWriter();
                mySerializer.Serialize(textWriter, allMovements);
                String xmlOutput = textWriter.ToString();

                String[] xmlLines = xmlOutput.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);
            }
        }

        /// <summary>
        /// Weighted draw over every position other than _src that has a positive weight; if none
        /// qualifies, _src is returned and the cat stays put.
        /// </summary>
        public uint ChooseCatPos( uint _src, System.Random _rand )
        {
            float totalWeight = 0.0f;
            int numEligible = 0;
            for (uint i = 0; i < m_catPositions.Length; ++i)
            {
                if (i != _src && m_catPositions[i].baseWeight > 0.0f)
                {
                    totalWeight += m_catPositions[i].baseWeight;
                    numEligible++;
                }
            }
            
            const uint noPositionAvailable = 0;
            if (numEligible <= noPositionAvailable) { return _src; }

            while (true)
            {
                // Example: from _src 1, the eligible weights 3, 2, 2, 3, 5, 4 total 19; a roll of
                // 4 minus 3 at index 2 leaves 1, minus 2 at index 3 gives -1, so 3 is returned. If
                // rounding leaves the roll above zero after a full pass, the outer loop draws
                // again.
                float roll = (float)_rand.NextDouble() * totalWeight;
                for (uint i = 0; i < m_catPositions.Length; ++i)
                {
                    if (i != _src)
                    {
                        roll -= m_catPositions[i].baseWeight;
                        if (roll <= 0.0f)
                        {
                            return i;
                        }
                    }
                }
             }
        }

        public uint GetNumCatPositions()
        {
            return (uint)m_catPositions.Length;
        }

        /// <summary>
        /// The bounds checks come first and short-circuit, so out-of-range indices give false
        /// instead of throwing.
        /// </summary>
        public bool CanCatMove(uint _start, uint _dst)
        {
            bool moveIsValid =
                _start < m_catPositions.Length &&
                _dst < m_catPositions.Length &&
                _start < m_catMovements.GetLength(0) &&
                _dst < m_catMovements.GetLength(1) &&
                m_catMovements[_start, _dst] != null;
            return moveIsValid;
        }

        /// <summary>
        /// Returns null both for out-of-range indices and for pairs with no move.
        /// </summary>
        public Movement GetCatMovement(uint _start, uint _dst)
        {
            bool moveIsValid =
                _start < m_catPositions.Length &&
                _dst < m_catPositions.Length &&
                _start < m_catMovements.GetLength(0) &&
                _dst < m_catMovements.GetLength(1);
            return (moveIsValid) ? m_catMovements[_start, _dst] : null;
        }

        /// <summary>
        /// No bounds check here: _idx must be below GetNumCatPositions.
        /// </summary>
        public Vector3 GetCatPos(uint _idx)
        {
            return m_catPositions[_idx].position;
        }



        /// <summary>
        /// Null unless the loaded data held a move from position 0 to itself.
        /// </summary>
        internal string[] GetReadyAnims()
        {
            return m_catReadyAnims;
        }

    }
}
