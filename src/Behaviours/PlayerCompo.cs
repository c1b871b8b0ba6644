using UnityEngine;

/// <summary>The player animation data on the animation asset.</summary>
public class PlayerCompo : MonoBehaviour
{
    public AnimationClip _jumpClip;
}
