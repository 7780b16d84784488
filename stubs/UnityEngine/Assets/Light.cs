// Part of the stand-in for the Unity engine, written from what the game calls: lights keep their settings and light nothing.
namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }
}
