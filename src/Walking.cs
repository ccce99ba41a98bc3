/*
 * Sets up a scene when it starts. It fixes the camera aspect, calls DorbeVan to show a banner at
 * the bottom, starts looping tweens on the water and boat objects, starts two coroutines on the
 * clouds component of Main, and activates one dress entry. After half a second both characters
 * tween to x = -12. Three seconds later the camera tweens to x = -4.77, and when it finishes
 * ShowNextBtn slides nextScene down to y = -1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class walking : MonoBehaviour {

	public GameObject[] dress;

	IEnumerator Start(){	
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM );
		MoveWaterandBoat ();
		StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().BirdAnimation());
		StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().CloseEyes());
		// The value of GameManager.Instance.dress must be a valid index into dress, or this line
		// throws and the rest of Start never runs.
		dress[GameManager.Instance.dress].SetActive(true);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("girl_character"), iTween.Hash ("x", -12, "speed", 1F, "easetype", "linear"));
		iTween.MoveTo (GameObject.Find ("boy_character"), iTween.Hash ("x", -12, "speed", 1F, "easetype", "linear"));
	
		yield return new WaitForSeconds(3f);
		// iTween calls ShowNextBtn by its name on OnCompleteTarget, so renaming that method
		// silently drops the callback.
		iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", -4.77, "speed", 1F, "easetype", "linear", "OnComplete", "ShowNextBtn", "OnCompleteTarget",this.gameObject));
	}

	void ShowNextBtn(){		
		iTween.MoveTo (GameObject.Find ("nextScene"), iTween.Hash ("y", -1, "speed", 2F, "easetype", "linear"));		
	}

	void MoveWaterandBoat(){		
		// With looptype loop, each object jumps back to its start position every time it reaches
		// the x target.
		iTween.MoveTo (GameObject.Find ("flowing"), iTween.Hash ("x", 34, "speed", 1F, "easetype", "linear", "looptype", "loop"));		
		iTween.MoveTo (GameObject.Find ("boat1"), iTween.Hash ("x", 6.12, "speed", 0.6F, "easetype", "linear", "looptype", "loop"));
		iTween.MoveTo (GameObject.Find ("boatkid"), iTween.Hash ("x", 6.12, "speed", 0.8F, "easetype", "linear", "looptype", "loop"));
		iTween.MoveTo (GameObject.Find ("duck"), iTween.Hash ("x", 6.12, "speed", 1F, "easetype", "linear", "looptype", "loop"));
	}


}
