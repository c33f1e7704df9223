/*
 * Fades a UI image from clear to opaque, holds it for half a second, then hides it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CameraFade : MonoBehaviour 
{
	public Image screenFade;

	void Start () 
	{
	
	}


	public IEnumerator ScreenFadeInOut(float speed)
	{
		screenFade.enabled=true;
		Color col = screenFade.color;
		col.a = 0;
		screenFade.color = col;
		while (col.a<1)
		{
			// At speed 2, alpha reaches 1 after about half a second.
			col.a += Time.deltaTime * speed;  
			screenFade.color = col;
			yield return null;
		}

		
		yield return new WaitForSeconds(0.5f);

		screenFade.enabled=false;
		
	}
	
}
