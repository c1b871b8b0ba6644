// Stand-in for DOTween and iTween: a tween applies its end value at once.
using System.Collections;
using UnityEngine;

namespace DG.Tweening {
    public enum Ease {
        OutQuad
    }

    public class Tweener {
        public Tweener SetEase(Ease ease) => this;
    }

    public static class ShortcutExtensions {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) {
            target.localScale = endValue;
            return new Tweener();
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) {
            target.localPosition = endValue;
            return new Tweener();
        }
    }
}

public static class iTween {
    public enum EaseType {
        linear
    }

    public enum LoopType {
        pingPong
    }

    /// <summary>
    /// Only the x and y entries are read and applied at once, and z is kept; the time, easing and
    /// loop entries are ignored. iTween animates over the given time and can loop.
    /// </summary>
    public static void ScaleTo(GameObject target, Hashtable args) => target.transform.localScale = new Vector3((float)args["x"], (float)args["y"], target.transform.localScale.z);
}
