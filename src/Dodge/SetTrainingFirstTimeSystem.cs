/*
 * On start, records in PlayerPrefs whether this is the first run: 1 when the "IsTrainingFirstTime"
 * key is missing, else 0.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Marks "IsTrainingFirstTime" 1 on the first run and 0 after.</summary>
    public sealed class SetTrainingFirstTimeSystem : IInitializeSystem
    {
        public SetTrainingFirstTimeSystem(Contexts contexts)
        {
        }

        public void Initialize()
        {
            // This SetInt itself creates the key, so every later run finds it and stores 0.
            PlayerPrefs.SetInt("IsTrainingFirstTime", PlayerPrefs.HasKey("IsTrainingFirstTime") ? 0 : 1);
        }
    }
}
