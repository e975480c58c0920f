/*
 * Copies image onto the RawImage every frame, so assigning a new texture at runtime shows at once.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class denemem : MonoBehaviour
{

	public  RawImage rawimage ;

	public  Texture image ;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		rawimage.texture = image;
	}
	public virtual void Main (){}
}
