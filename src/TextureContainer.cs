using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class TextureContainer : MonoBehaviour {
	
	public Texture2D texture;
}
