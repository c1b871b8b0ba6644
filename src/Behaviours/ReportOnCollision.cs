using UnityEngine;

/// <summary>Gives every Game entity whose view is this GameObject the GameObject that touched it.</summary>
public class ReportOnCollision : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        foreach (var entity in Contexts.sharedInstance.game.GetGroup(GameMatcher.View))
        {
            if (entity.view.Value == gameObject)
            {
                entity.ReplaceCollision(other.gameObject);
            }
        }
    }
}
