/*
 * A Feature that runs four bullet systems in the order added: the counter update, shooting,
 * pickup, and finally the change to the current bullet amount.
 */
using Entitas;
using Entitas.Unity;
using UnityEngine;
using DG.Tweening;

namespace Dodge
{
    public sealed class BulletSystems : Feature
    {   
        public BulletSystems(Contexts contexts)
        {
            Add(new UpdateBulletCounterSystem(contexts));
            Add(new ShootBulletSystem(contexts));
            Add(new PickupBulletSystem(contexts));  
            Add(new ChangeCurrentBulletAmountSystem(contexts));
        }
    }
}
