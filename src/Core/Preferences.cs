using UnityEngine;

namespace Core.Preferences
{
    /// <summary>An int kept in PlayerPrefs under Key.</summary>
    public class IntPreference : ScriptableObject
    {
        public string Key;

        public int GetValue()
        {
            return PlayerPrefs.GetInt(Key);
        }

        public void ApplyChange(int amount)
        {
            PlayerPrefs.SetInt(Key, GetValue() + amount);
        }
    }

    /// <summary>A bool kept in PlayerPrefs under Key, as 1 or 0.</summary>
    public class BooleanPreference : ScriptableObject
    {
        public string Key;

        public bool GetValue()
        {
            return PlayerPrefs.GetInt(Key) == 1;
        }

        public void SetValue(bool value)
        {
            PlayerPrefs.SetInt(Key, value ? 1 : 0);
        }
    }
}
