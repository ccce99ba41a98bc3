/*
 * Plays a scripted scene in which two characters walk in, an arm draws a number, a ball drops, and
 * the player kicks it along a path before the next-scene button slides in. Each step hands off to
 * the next through iTween OnComplete callbacks sent to this object, Invoke delays or coroutine
 * waits. The order is Start, StopAnimation, WaveHand, RotateHand, WriteNumbber, MoveBallDown, then
 * OnClickKickBtn, BallMoved and StopBallAnimation. Every object is looked up by name each time it
 * is used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BOYpLAYING : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().BirdAnimation());
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().CloseEyes());

        // Both walk tweens name StopAnimation as their completion callback, so it runs twice at
        // about 2.6 s. It only disables animators and sets fixed leg angles, so the second call
        // leaves things as the first did.
        iTween.MoveTo(GameObject.Find("boy_character"), iTween.Hash("x", -1.86, "easetype", "linear","time",2.6f,"OnComplete","StopAnimation","OnCompleteTarget",gameObject));
        iTween.MoveTo(GameObject.Find("girl_character"), iTween.Hash("x", 3.61, "easetype", "linear","time",2.6f,"OnComplete","StopAnimation","OnCompleteTarget",gameObject));

        // Starts the arm sequence at 3 s, 0.4 s after both walk tweens have ended.
        Invoke("WaveHand", 3.0f);
    }

    void WaveHand()
    {
        GameObject.Find("armg").GetComponent<SpriteRenderer>().sortingOrder = 6;
        // Scaling y to -1 mirrors the arm vertically. RotateHand follows once this scale finishes.
        iTween.ScaleTo(GameObject.Find("armg"), iTween.Hash("y",-1, "speed", 3f, "easetype", "linear", "Oncomplete", "RotateHand","OnCompleteTarget",this.gameObject));
    }

    void RotateHand()
    {
        // The pingPong loop keeps armg rocking until MoveBallDown halts it with iTween.Stop.
        iTween.RotateTo(GameObject.Find("armg"), iTween.Hash("z", 10, "time", 1f, "looptype", "pingPong", "easetype", "linear"));
        iTween.RotateTo(GameObject.Find("arm"), iTween.Hash("z", 38.09, "easetype", "linear", "time", 1f));
        iTween.ScaleTo(GameObject.Find("arm"), iTween.Hash("y", 0.69, "easetype", "linear", "time", 1f,"Oncomplete","WriteNumbber","OnCompleteTarget",gameObject));
    }

    void WriteNumbber()
    {
        iTween.RotateTo(GameObject.Find("arm"), iTween.Hash("z", 61, "easetype", "linear", "time", 2f));
        iTween.ScaleTo(GameObject.Find("arm"), iTween.Hash("y", 1.1, "easetype", "linear", "time", 2f));
        // This 4 s scale of number is the longest tween in the step, so MoveBallDown is scheduled
        // at 4.1 s, just after it ends.
        iTween.ScaleTo(GameObject.Find("number"), iTween.Hash("x", 1, "time", 4.0f,"easetype","linear"));
        Invoke("MoveBallDown", 4.1f);
    }

    void MoveBallDown()
    {
        iTween.Stop(GameObject.Find("armg"));
        iTween.ScaleTo(GameObject.Find("armg"), iTween.Hash("y",1f, "time", 1f, "easetype", "linear"));
        // Reparenting Ball to Main before the bounce means the drop to y -2.48 is no longer tied
        // to the transform of its former parent.
        GameObject.Find("Ball").transform.parent = GameObject.Find("Main").transform;
        iTween.MoveTo(GameObject.Find("Ball"), iTween.Hash("y", -2.48, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.RotateTo(GameObject.Find("arm"), iTween.Hash("z", 0, "time", 1f, "easetype", "linear"));
        iTween.RotateTo(GameObject.Find("arm (1)"), iTween.Hash("z", 0, "time", 1f, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("Kick"), iTween.Hash("Y", -2.75, "easetype", "linear", "speed", 1f));

        // The hand sprite appears together with the Kick button sliding in, and OnClickKickBtn
        // hides both again.
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
    }

    public void OnClickKickBtn()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("leg1"), iTween.Hash("z", -23.0, "time", 0.3f, "easetype", "linear"));
        StartCoroutine(BallMoved());
        iTween.MoveTo(GameObject.Find("Kick"), iTween.Hash("y", -4.0, "speed", 2f, "easetype", "linear"));
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
    }

    IEnumerator BallMoved()
    {
        // The first wait matches the 0.3 s backswing that OnClickKickBtn starts, so the forward
        // swing to 25 degrees begins only when the leg is fully back.
        yield return new WaitForSeconds(0.3f);
        iTween.RotateTo(GameObject.Find("leg1"), iTween.Hash("z", 25.0, "time", 0.3, "easetype", "linear"));
        yield return new WaitForSeconds(0.1f);

        GameObject.Find("Ball").GetComponent<Animator>().enabled = true;

        // Ball follows Ball_path over 8 s, and StopBallAnimation then disables the Animator that
        // was enabled just before.
        iTween.MoveTo(GameObject.Find("Ball"), iTween.Hash("path",iTweenPath.GetPath("Ball_path") ,"time", 8, "easetype", "linear","OnComplete","StopBallAnimation","OnCompleteTarget",this.gameObject));
        yield return new WaitForSeconds(0.4f);
        iTween.RotateTo(GameObject.Find("leg1"), iTween.Hash("z", 0, "time", 0.5f, "easetype", "linear"));
    }

    void StopBallAnimation()
    {
        GameObject.Find("Ball").GetComponent<Animator>().enabled = false;
        // This enables the AudioSource component rather than calling Play on it.
        GameObject.Find("BallDropsound").GetComponent<AudioSource>().enabled = true;
   iTween.MoveTo(GameObject.Find("nextScene"),iTween.Hash("y",-2,"easetype",iTween.EaseType.easeOutBack,"speed",1.0f));
    }

    void StopAnimation()
    {
        GameObject.Find("Girl").GetComponent<Animator>().enabled = false;
        GameObject.Find("Boy").GetComponent<Animator>().enabled = false;
        iTween.RotateTo(GameObject.Find("leg1"), iTween.Hash("z", 0, "time", 0.5f, "easetype", "linear"));
        iTween.RotateTo(GameObject.Find("leg2"), iTween.Hash("z", 0, "time", 0.5f, "easetype", "linear"));
    }

    // Update is called once per frame
    void Update () {
		
	}
}
