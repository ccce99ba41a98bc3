/*
 * Starts the scene's background motion: the clouds move toward x = 11 at 0.7 units per second and
 * restart in a loop, and the sun and sky animators run when their flags are set. BirdAnimation and
 * CloseEyes repeat forever once they are started with StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public class clouds : MonoBehaviour {
	
	
	public bool sun;
	public bool sky;
	
	
	
	// Use this for initialization
	void Start () {
		

		iTween.MoveTo(GameObject.Find("clouds"),iTween.Hash("x",11,"speed",.7f,"looptype","loop","easetype","linear"));
		
		if (sun)
		{
			GameObject.Find("sun").GetComponent<Animator>().enabled = true;
		}
		if (sky)
		{
			GameObject.Find("sky").GetComponent<Animator>().enabled = true;
		}
		
		
	}
	
	
	
	public IEnumerator BirdAnimation()
	{
		print ("Start Bird Animaiton");
		iTween.MoveTo(GameObject.Find("5")
			,iTween.Hash("x",-1.33,"y",3.1,"time",4.0f,"easetype",iTween.EaseType.linear));
		
		
		// Each wait matches its tween's four-second time, so one leg ends before the next begins,
		// and a full bird pass takes eight seconds.
		yield return new WaitForSeconds(4.0f);

		iTween.MoveTo(GameObject.Find("5")
			,iTween.Hash("x",-5.43,"y",1.66,"time",4.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(4.0f);

		
		GameObject.Find("5").transform.position = GameObject.Find("55").transform.position;
		StartCoroutine(BirdAnimation());
	}
	
	public IEnumerator CloseEyes()
	{
		
		GameObject.Find("boy-close").GetComponent<SpriteRenderer>().enabled = false;
		
		yield return new WaitForSeconds (0.2f);
		
		GameObject.Find("girls-close").GetComponent<SpriteRenderer>().enabled = false;
		
		
		yield return new WaitForSeconds (0.8f);
		
		GameObject.Find("boy-close").GetComponent<SpriteRenderer>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		GameObject.Find("girls-close").GetComponent<SpriteRenderer>().enabled = true;
		
		yield return new WaitForSeconds (0.4f);
		
		// One blink cycle lasts 0.2 + 0.8 + 0.2 + 0.4 = 1.6 seconds before a fresh coroutine
		// repeats it.
		StartCoroutine(CloseEyes());
	}
	
}
