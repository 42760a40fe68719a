// Stand-in of 2D Toolkit's sprite collection: only a type that src/ names.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
