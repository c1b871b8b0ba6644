/*
 * Base for per-frame systems that run down one kind of boost. The matcher's first index is taken
 * as that boost's component index, so the component there must be a BoostComponent. Its Seconds
 * drop by each frame's delta. At zero or below, the entity is flagged destroyed and EndBoost runs.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Counts its boost's seconds down and destroys the boost when they run out.</summary>
    public abstract class BoostResetSystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _boosts;
        private readonly int _index;

        protected BoostResetSystem(Contexts contexts, IMatcher<GameEntity> boost)
        {
            _boosts = contexts.game.GetGroup(boost);
            _index = boost.indices[0];
        }

        public void Execute()
        {
            foreach (var entity in _boosts)
            {
                var boost = (BoostComponent)entity.GetComponent(_index);
                // With 0.05-second frames, a 5-second boost ends on its hundredth frame.
                boost.Seconds -= Time.deltaTime;
                if (boost.Seconds <= 0)
                {
                    entity.isDestroyed = true;
                    // Runs once for each boost that ended this frame; the base version does
                    // nothing.
                    EndBoost();
                }
            }
        }

        protected virtual void EndBoost()
        {
        }
    }
}
