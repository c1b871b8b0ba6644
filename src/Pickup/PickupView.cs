/*
 * Drives a collectible pickup. On start it removes its ReportOnCollision component and pulses its
 * scale in an endless loop. On a trigger hit it sets the health of the game entity whose id is
 * EntityId to zero, and adds one of the matching boost to item storage.
 */
using System.Collections;
using Entitas;
using UnityEngine;

namespace Pickup
{
    public class PickupView : MonoBehaviour
    {
        public int EntityId;
        public PickupComponent.PickupType Type;

        private void Start()
        {
            Destroy(gameObject.GetComponent<ReportOnCollision>());

            // Scales x and y up by 0.05 over 0.8 seconds, then back again, forever; a scale of 1
            // swings between 1 and 1.05.
            const float amount = 0.05f;
            var args = new Hashtable();
			args.Add("x", gameObject.transform.localScale.x + amount);
			args.Add("y", gameObject.transform.localScale.y + amount);
			args.Add("time", 0.8f);
			args.Add("easetype", iTween.EaseType.linear);
			args.Add("looptype", iTween.LoopType.pingPong);
			iTween.ScaleTo(gameObject, args);
        }

        private void OnTriggerEnter2D(Collider2D other)
        {

            Contexts.sharedInstance.game.GetEntityWithEntityId(EntityId).ReplaceHealth(0f);

            var boostType = "";
            switch (Type)
            {
                case PickupComponent.PickupType.Bullet:
                    boostType = "bullet-boost";
                    break;
                case PickupComponent.PickupType.Shield:
                    boostType = "shield-boost";
                    break;
                case PickupComponent.PickupType.Lightning:
                    boostType = "lightning-boost";
                    break;
            }
            
            Singleton<Store.ItemStorage>.Instance.ApplyChangeToItemCount(boostType, 1);
        }
    }
}
