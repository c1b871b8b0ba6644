using UnityEngine;

/// <summary>The enemy death animation data on the animation asset.</summary>
public class EnemyCompo : MonoBehaviour
{
    public GameObject _deathParticlesPrefab;
    public int _numberOfCirclesOnDeath;
    public GameObject _circlePrefab;
}
