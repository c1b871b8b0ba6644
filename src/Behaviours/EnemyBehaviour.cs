/*
 * Spawns an enemy's death particles and circles as its children, and times the animation from the
 * moment it starts. The prefabs and the count arrive only through AssignAnimationData, so they
 * must be set before PlayDeathAnimation. OnEnable clears the start time, so a reactivated view
 * begins alive.
 */
using UnityEngine;

/// <summary>Plays an enemy's death animation: its particles and circles, over after a fixed time.</summary>
public class EnemyBehaviour : MonoBehaviour
{
    private const float DeathAnimationSeconds = 0.5f;

    private GameObject _deathParticlesPrefab;
    private int _numberOfCirclesOnDeath;
    private GameObject _circlePrefab;
    private float? _deathStartTime;

    public bool IsDeathAnimationOver
    {
        // False until PlayDeathAnimation runs. An animation started at time 3.0 is over from 3.5.
        get { return _deathStartTime.HasValue && Time.time - _deathStartTime.Value >= DeathAnimationSeconds; }
    }

    public void AssignAnimationData(GameObject deathParticlesPrefab, int numberOfCirclesOnDeath, GameObject circlePrefab)
    {
        _deathParticlesPrefab = deathParticlesPrefab;
        _numberOfCirclesOnDeath = numberOfCirclesOnDeath;
        _circlePrefab = circlePrefab;
    }

    public void PlayDeathAnimation()
    {
        Instantiate(_deathParticlesPrefab, transform);
        for (var i = 0; i < _numberOfCirclesOnDeath; i++)
        {
            Instantiate(_circlePrefab, transform);
        }

        _deathStartTime = Time.time;
    }

    private void OnEnable()
    {
        _deathStartTime = null;
    }
}
