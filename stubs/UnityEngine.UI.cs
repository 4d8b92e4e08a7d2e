// Stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events), and one empty type for each namespace
// that the scripts import but never use (UnityEngine.Audio, .SceneManagement, .Purchasing). Unity is not rebuilt.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public Color color;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color;
        public float fillAmount = 1;
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture;
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();

        internal override Component CopyFor(GameObject owner)
        {
            Button copy = (Button)base.CopyFor(owner);
            copy.onClick = new UnityEvent();
            return copy;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}

namespace UnityEngine.Purchasing
{
    public class Product
    {
    }
}
