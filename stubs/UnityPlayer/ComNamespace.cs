// Stand-in for the namespace UnityEngineProxy.COM of the Unity WP8 player's generated engine proxy, which no file
// holds. The engine's call table (003, IL2CPP/UnityEngineProxy_Source/InternalCalls.cs) names it in a using
// directive only and uses nothing from it; this empty class makes the namespace exist.
namespace UnityEngineProxy.COM
{
    public static class ComNamespace
    {
    }
}
