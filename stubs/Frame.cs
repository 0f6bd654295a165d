// Not Unity's API: the frame step that the Unity player runs itself and has no public name for.
// The host (the example, the tests) calls it once a frame.
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Frame
    {
        public static void Step(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var behaviours = SceneManager.objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
            var fresh = behaviours.Where(b => !b.started && b.gameObject.live).ToArray();
            foreach (var behaviour in fresh)
            {
                behaviour.started = true;
                behaviour.Send("Awake", null);
            }
            foreach (var behaviour in fresh)
                behaviour.Send("Start", null);
            foreach (var behaviour in behaviours.Where(b => b.started))
                behaviour.Send("FixedUpdate", null);
            foreach (var behaviour in behaviours.Where(b => b.started))
                behaviour.Send("Update", null);
            MonoBehaviour.ResumeCoroutines();
        }
    }
}
