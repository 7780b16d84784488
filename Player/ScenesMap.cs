// The stand-in for the Map scene: the map seen from above by an orthographic camera (screen up is north, +Z), its
// places (one tappable object per SceneName in Map/MapLocations.xml), the calendar events and their spawn points and
// path, the gain prototypes, the plane and the islands. Positions and sizes are the scene's values, in map units.
using UnityEngine;

namespace Player
{
    public static partial class Scenes
    {
        static void RegisterMap()
        {
            PlayerLoop.RegisterLevel("Map", () =>
            {
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                new GameObject("Script").AddComponent<MapLogic>();

                GameObject camera = new GameObject("Camera");
                camera.tag = "MainCamera";
                camera.transform.position = new Vector3(0f, 50f, 0f);
                camera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
                Camera lens = camera.AddComponent<Camera>();
                lens.orthographic = true;
                lens.orthographicSize = 22f;
                camera.AddComponent<CameraSwoop>();
                // Swooped out, the map shows the calendar events (they fade in below an orthographic size of 24).
                camera.AddComponent<CameraPanZoom>().maxSwoopOutOrtho = 22f;

                Gains(new Vector3(0f, -10f, 0f));
                new GameObject("BiPlane").AddComponent<PlaneFlight>().transform.position = new Vector3(0f, MapLogic.PlaneY, -20f);

                foreach (string island in new[] { "Caldera", "Trinity", "Canira", "Lemuria", "Continent", "Mira" })
                {
                    GameObject inner = new GameObject("Map_IslandLocation_" + island + "_Inner");
                    inner.AddComponent<MeshRenderer>().material.mainTexture = (Texture2D)Resources.Load("Map/Materials/" + inner.name, typeof(Texture2D));
                }

                // The places, round DogCity in the middle: rows between the Home screen's top and bottom bars.
                Place("Trainer Stats", -24f, 9f);
                Place("Collection", -12f, 9f);
                Place("Daily Events", 0f, 9f);
                Place("Daily News", 12f, 9f);
                Place("Achievements", 24f, 9f);
                Place("Beach", -24f, 0f);
                Place("Stage", -12f, 0f);
                Place("DogCity", 0f, 0f);
                Place("Leader Boards", 12f, 0f);
                Place("Friends", 24f, 0f);
                // The other dog places, east of DogCity's rows.
                Place("DogResidential", 36f, 9f);
                Place("DogBasketball", 48f, 9f);
                Place("DogDocks", 60f, 9f);
                Place("DogRooftop", 36f, 0f);
                Place("DogFairground", 48f, 0f);

                GameObject spawnpoints = new GameObject("Calendar_Event_Spawnpoints");
                Child(spawnpoints, "Spawnpoint0", -6f, -9f).AddComponent<MapWaypoint>();
                CalendarEventObjectPath duckPath = new GameObject("RubberDuckPath").AddComponent<CalendarEventObjectPath>();
                duckPath.isLoop = true;
                duckPath.waypoints = new[] { Child(duckPath.gameObject, "Waypoint0", 6f, -9f).AddComponent<MapWaypoint>(), Child(duckPath.gameObject, "Waypoint1", 18f, -9f).AddComponent<MapWaypoint>() };
                // The events' objects wait off the places until MapLogic sets them at their spawn point or path.
                Place("Calendar_Beachball", 0f, -30f).AddComponent<CalendarEventObjectScript>();
                Place("Calendar_RubberDucky", 0f, -30f).AddComponent<CalendarEventObjectScript>();
            });
        }

        // A tappable object: its TapArea, the tag the camera looks for, and a box collider (the unit box scaled to 6 x 6).
        static GameObject Place(string _name, float _x, float _z)
        {
            GameObject place = new GameObject(_name);
            place.tag = "Tappable";
            place.transform.position = new Vector3(_x, 0f, _z);
            place.transform.localScale = new Vector3(6f, 1f, 6f);
            place.AddComponent<BoxCollider>();
            place.AddComponent<TapArea>();
            return place;
        }

        static GameObject Child(GameObject _parent, string _name, float _x, float _z)
        {
            GameObject child = new GameObject(_name);
            child.transform.parent = _parent.transform;
            child.transform.position = new Vector3(_x, 0f, _z);
            return child;
        }
    }
}
