/*
 * Coroutine that waits delaySeconds of frame time, then scales target in x and y from a to b, b to
 * c and c to d, each leg linear over stepSeconds. It then snaps to d and calls onComplete.
 */
using System;
using System.Collections;
using UnityEngine;

namespace SplashScreen
{
    /// <summary>Scales a GameObject through four sizes, one step every stepSeconds, after a delay.</summary>
    public static class PulseAnimation
    {
        public static IEnumerator Pulse(GameObject target, float a, float b, float c, float d, float stepSeconds, Action onComplete, float delaySeconds)
        {
            for (var elapsed = 0f; elapsed < delaySeconds; elapsed += Time.deltaTime)
            {
                yield return null;
            }

            var scales = new[] { a, b, c, d };
            for (var step = 1; step < scales.Length; step++)
            {
                for (var elapsed = 0f; elapsed < stepSeconds; elapsed += Time.deltaTime)
                {
                    // Halfway through a leg from 1 to 1.2 the scale is 1.1; with stepSeconds 0 the
                    // loop never runs, so no division by zero happens.
                    var scale = scales[step - 1] + (scales[step] - scales[step - 1]) * elapsed / stepSeconds;
                    target.transform.localScale = new Vector3(scale, scale, 1);
                    yield return null;
                }
            }

            target.transform.localScale = new Vector3(d, d, 1);
            onComplete();
        }
    }
}
