// Stand-in for the Unity engine: scene loading, pointer events and the UI slider.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static int activeIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = activeIndex };

        // The scene at sceneBuildIndex becomes the active one, and every object of the old scene
        // is destroyed.
        public static void LoadScene(int sceneBuildIndex)
        {
            activeIndex = sceneBuildIndex;
            foreach (GameObject gameObject in PlayerLoop.objects.ToList())
            {
                PlayerLoop.Kill(gameObject);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        private float current;

        // Stays within 0..1.
        public float value
        {
            get => current;
            set => current = Mathf.Clamp(value, 0f, 1f);
        }
    }
}
