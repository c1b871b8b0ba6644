/*
 * Runs three pulse animations on TextGameObject one after another, each started from the previous
 * one's completion callback, and raises OnCompleteEvent after the third.
 */
using System.Collections;
using Core.Events;
using UnityEngine;

namespace SplashScreen
{
    public class SplashScreenTextFadeIn : MonoBehaviour
    {
        public GameObject TextGameObject;
        public GameEvent OnCompleteEvent;

        private void Start()
        {
            StartCoroutine(TextAnimation());
        }

        IEnumerator TextAnimation()
        {
            yield return StartCoroutine(PulseAnimation.Pulse(TextGameObject, 0, 1.2f, 1.05f, 1f, 0.34f, () =>
            {
                // These run on this component, so disabling its GameObject or destroying it stops
                // the rest of the chain and the event is never raised.
                StartCoroutine(PulseAnimation.Pulse(TextGameObject, 1f, 1.1f, 1f, 1.1f, 0.34f, () =>
                {
                    StartCoroutine(PulseAnimation.Pulse(TextGameObject, 1.1f, 1.2f, 1.21f, 1.22f, 0.34f, () =>
                    {
                        OnCompleteEvent.Raise();
                    }, 0.7f));
                }, 1f));
            }, 1f));

        }
    }
}
