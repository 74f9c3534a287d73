// Stand-in for NGUI's label and sprite: the text and the sprite name that the scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}
