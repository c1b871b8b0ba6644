/*
 * Stores a jump clip handed in from outside; only AssignAnimationData can set JumpClip.
 */
using UnityEngine;

/// <summary>Holds the player's jump clip.</summary>
public class PlayerBehaviour : MonoBehaviour
{
    public AnimationClip JumpClip { get; private set; }

    public void AssignAnimationData(AnimationClip jumpClip)
    {
        JumpClip = jumpClip;
    }
}
