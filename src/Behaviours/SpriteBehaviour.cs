using UnityEngine;

/// <summary>Shows a sprite on the GameObject's SpriteRenderer.</summary>
public class SpriteBehaviour : MonoBehaviour
{
    public void SetSprite(Sprite sprite)
    {
        GetComponent<SpriteRenderer>().sprite = sprite;
    }
}
