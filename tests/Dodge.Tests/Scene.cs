using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dodge.Tests
{
    /// <summary>Fresh contexts and engine state, the example's game scene, and frames.</summary>
    public static class Scene
    {
        public static Contexts NewContexts()
        {
            Input.keysDown.Clear();
            Input.mouseButtonsHeld.Clear();
            PlayerPrefs.DeleteAll();
            // Each test frame is 0.05 s, and the worked numbers in the tests depend on that value.
            Time.deltaTime = 0.05f;
            Contexts.sharedInstance = new Contexts();
            return Contexts.sharedInstance;
        }

        public static GameObject Start(Contexts contexts)
        {
            var controller = Build(contexts);
            Example.Program.Start(controller);
            return controller;
        }

        public static void Touch(GameObject a, GameObject b)
        {
            // Physics notifies both sides of a trigger contact, so each object gets the other's
            // collider.
            a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
            b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
        }

        public static GameObject Build(Contexts contexts)
        {
            var controller = Example.Program.BuildScene(contexts);
            // Both spawn counters are reset after the scene is built, so tests start from no
            // enemies counted or pending.
            contexts.game.ReplaceEnemyCounter(0);
            contexts.game.ReplaceEnemyCurrentAmountToSpawn(0);
            return controller;
        }

        public static GameObject Collider(string name)
        {
            var gameObject = new GameObject(name);
            gameObject.AddComponent<Collider2D>();
            return gameObject;
        }

        public static void Frames(GameObject controller, int count, KeyCode? key = null)
        {
            for (var i = 0; i < count; i++)
            {
                // Keys are cleared every frame and the key is added only on frame 0, so a press
                // lasts exactly one frame.
                Input.keysDown.Clear();
                if (i == 0 && key.HasValue)
                {
                    Input.keysDown.Add(key.Value);
                }

                // The clock is advanced before Update so that systems see the new time in the same
                // frame.
                Time.time += Time.deltaTime;
                controller.SendMessage("Update");
            }
        }
    }
}
