// Stand-in for UnityEngine.UI: a button that runs its persistent calls when tapped, and an image.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
        void OnClick() { onClick.Invoke(); }
    }

    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }
}

// Only so that the scripts' using lines compile.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}
