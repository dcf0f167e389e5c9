// Stands in for the sprite-animation plugin's PackedSprite: no rendering, so playing an animation changes nothing.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
	public void PlayAnim(int index) { }
}
