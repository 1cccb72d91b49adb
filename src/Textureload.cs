/*
 * On Awake, decodes the image bytes of the assigned TextAsset into a texture and puts it on this
 * renderer's material.
 */
using UnityEngine;

public class Textureload : MonoBehaviour {
public TextAsset imageAsset;
public void Awake()
 {
 	print (imageAsset);
 Texture2D texture = new Texture2D(1600,900);
texture.LoadImage (imageAsset.bytes);
GetComponent<Renderer>().material.mainTexture = texture;
 }
}
