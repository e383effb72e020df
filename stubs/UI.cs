// A plain stand-in for the Unity engine's UI: graphics keep an alpha, and nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour {
        public CanvasRenderer canvasRenderer { get; } = new CanvasRenderer();

        /// <summary>
        /// Sets the alpha at once: with nothing drawn, there is no fade to show.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            canvasRenderer.SetAlpha(alpha);
        }
    }

    public class Text : Graphic {
    }

    public class Image : Graphic {
    }

    public class Button : Behaviour {
    }
}
