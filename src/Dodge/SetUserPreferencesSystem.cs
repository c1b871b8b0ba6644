using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Mutes the game when the "IsSoundMuted" preference is 1.</summary>
    public sealed class SetUserPreferencesSystem : IInitializeSystem
    {
        public SetUserPreferencesSystem(Contexts contexts)
        {
        }

        public void Initialize()
        {
            AudioListener.volume = PlayerPrefs.GetInt("IsSoundMuted") == 1 ? 0 : 1;
        }
    }
}
