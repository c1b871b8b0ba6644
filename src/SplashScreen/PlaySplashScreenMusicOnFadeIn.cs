/*
 * Starts the splash music once at startup unless the mute preference is set; it needs an
 * AudioSource on the same GameObject.
 */
using Core.Preferences;
using UnityEngine;

namespace SplashScreen
{
    public class PlaySplashScreenMusicOnFadeIn : MonoBehaviour
    {
        public BooleanPreference IsMusicMutedPreference;
        
        private void Start()
        {
            var isMusicMuted = IsMusicMutedPreference.GetValue();
            
            if (isMusicMuted == false)
            {
                GetComponent<AudioSource>().Play();
            }
        }
    }
}
