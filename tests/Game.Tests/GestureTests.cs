using System.Collections.Generic;
using System.Xml;
using GameCodeShared;
using GestureLib;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Touches through the stand-in's Input, GlobalGestureSystem.Advance() once a frame (as SceneCommonScript.LateUpdate),
    // and the gesture set of TricksGame/Tricks.xml read as TricksGame.ParseTricksXml reads it.
    public class GestureTests : System.IDisposable
    {
        readonly List<GestureState> m_states = new List<GestureState>();

        public GestureTests()
        {
            PlayerLoop.Reset();
            GlobalGestureSystem.Instance.GestureSet = LoadTricksGestureSet();
            GlobalGestureSystem.Instance.RemoveNewGestureHandler(FrontEnd.GUI.HandleInput); // the front end's, when it has started
            GlobalGestureSystem.Instance.AddNewGestureHandler(Handler);
        }

        public void Dispose()
        {
            GlobalGestureSystem.Instance.RemoveNewGestureHandler(Handler);
        }

        void Handler(List<GestureState> _newGestures) { m_states.AddRange(_newGestures); }

        static GestureSet LoadTricksGestureSet()
        {
            using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader("TricksGame/Tricks.xml", true))
            {
                Assert.True(reader.ReadToDescendant("GestureSet"));
                return GestureSet.CreateFromXml(reader, true, false);
            }
        }

        // One finger down on the first point, moved through the rest, lifted on the last; then one frame without touches.
        GestureState Draw(IList<Vector2> _points)
        {
            m_states.Clear();
            for (int i = 0; i < _points.Count; ++i)
            {
                TouchPhase phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved;
                Input.QueueFrame(new Touch(0, _points[i], i == 0 ? Vector2.zero : _points[i] - _points[i - 1], phase));
            }
            Input.QueueFrame(new Touch(0, _points[_points.Count - 1], Vector2.zero, TouchPhase.Ended));
            Input.QueueFrame();
            while (Input.QueuedFrames > 0)
            {
                PlayerLoop.Step();
                GlobalGestureSystem.Instance.Advance();
            }
            Assert.Single(m_states);
            Assert.False(m_states[0].IsActive);
            return m_states[0];
        }

        [Fact]
        public void DrawnGesturesComeOutAsTheirGestures()
        {
            GestureState circle = Draw(GameHost.Circle(new Vector2(300, 280), 150, 20, 0, 20));
            Assert.Equal(GestureState.Types.Gesture, circle.Type);
            Assert.Equal("Circle", circle.Gesture.Name);

            GestureState zigzag = Draw(GameHost.Line(new Vector2(100, 400), new Vector2(400, 400), new Vector2(100, 150), new Vector2(400, 150)));
            Assert.Equal("Zigzag", zigzag.Gesture.Name);

            // Swipes are the system's own: back and forth is a RepeatedSwipe, past a full turn a CircularSwipe.
            GestureState rub = Draw(GameHost.Line(new Vector2(200, 240), new Vector2(560, 240), new Vector2(200, 240), new Vector2(560, 240)));
            Assert.Equal(GestureState.Types.RepeatedSwipe, rub.Type);
            Assert.Equal(2, rub.RepeatedSwipe.Value.Count);
            Assert.Equal(90f, rub.RepeatedSwipe.Value.Angle, 2);
            Assert.Null(rub.Gesture);

            GestureState spin = Draw(GameHost.Circle(new Vector2(300, 280), 150, 20, 0, 30));
            Assert.Equal(GestureState.Types.CircularSwipe, spin.Type);
            Assert.Equal(1, spin.CircularSwipe.Value.RotationCount);
            Assert.Null(spin.Gesture);

            // Too short to classify: one straight stroke keeps a single simplified point, and a shape needs three.
            GestureState stroke = Draw(GameHost.Line(new Vector2(200, 240), new Vector2(560, 240)));
            Assert.Equal(GestureState.Types.Gesture, stroke.Type);
            Assert.Single(stroke.SimplifiedPoints);
            Assert.Null(stroke.Gesture);
            Assert.Null(stroke.PossibleGesture);

            GestureState tap = Draw(new[] { new Vector2(300, 300) });
            Assert.Equal(GestureState.Types.Touch, tap.Type);
            Assert.Null(tap.Gesture);
        }

        // Points are compared in order from the first: a circle begun 36 degrees late is past the ideal distance and
        // is only a possible gesture; begun 54 degrees late it is past the maximum and nothing.
        [Fact]
        public void PoorMatchIsOnlyAPossibleGesture()
        {
            GestureState possible = Draw(GameHost.Circle(new Vector2(300, 280), 150, 20, 2, 22));
            Assert.Null(possible.Gesture);
            Assert.Equal("Circle", possible.PossibleGesture.Name);

            GestureState none = Draw(GameHost.Circle(new Vector2(300, 280), 150, 20, 3, 23));
            Assert.Null(none.Gesture);
            Assert.Null(none.PossibleGesture);
        }
    }
}
