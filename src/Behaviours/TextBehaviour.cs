using UnityEngine;
using UnityEngine.UI;

/// <summary>Shows a text on the GameObject's UI Text.</summary>
public class TextBehaviour : MonoBehaviour
{
    public void SetText(string text)
    {
        GetComponent<Text>().text = text;
    }
}
