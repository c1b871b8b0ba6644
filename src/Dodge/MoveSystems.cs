/*
 * A Feature that moves the player and then applies the movement limit, in that order.
 */
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace Dodge
{
    public sealed class MoveSystems : Feature
    {   
        public MoveSystems(Contexts contexts)
        {
            Add(new MovePlayerSystem(contexts));
            Add(new LimitPlayerMoveSystem(contexts));
        }
    }
}
