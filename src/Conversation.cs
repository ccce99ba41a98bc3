/*
 * Runs a timed chat: pressing the start button reveals message bubbles one by one, moves a marker
 * dot beside the newest one, scrolls the Content object up, and finally slides in the next-scene
 * button. Chating sets one flag per message, and Update reads those flags each frame to grow the
 * matching text image's fill until it is full. flag, text and chat share a running index, so both
 * text and chat need at least 13 entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Conversation : MonoBehaviour {

    public Image[] text;

    public GameObject[] chat;

    /// <summary>
    /// Holds one entry per message. While an entry is true, Update grows text[i].fillAmount, and
    /// the entry turns false once the fill reaches 1.
    /// </summary>
    bool[] flag = new bool[13];

    /// <summary>
    /// This is the fill gained per second, so each message fills in about 2 s (1 / 0.5).
    /// </summary>
    float waitTime = 0.5f;
    private void Awake()
    {
        // Starts all 13 flags false, so no text fills until Chating turns it on.
        for (int i = 0; i < flag.Length; i++)
        {
            flag[i] = false;
        }
    }
    // Use this for initialization
    void Start () {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);

        iTween.ShakeRotation(GameObject.Find("dot"), iTween.Hash("z", -8.5, "time", 0.5f, "easetype", "linear", "looptype", "loop"));
        iTween.ScaleTo(GameObject.Find("StartChat"), iTween.Hash("x", 1.2f, "y", 1.2f, "easetype", "linear", "speed", 1f, "looptype", "pingPong"));
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().CloseEyes());
    }
	
	// Update is called once per frame
	void Update () {
        for (int i = 0; i < flag.Length; i++)
        {
            if (flag[i])
            {
               
                // Unity clamps Image.fillAmount to 0..1, so the sum stops at exactly 1 and the
                // equality check below can match. At 60 fps each frame adds about 0.0083.
                text[i].fillAmount = text[i].fillAmount + waitTime * Time.deltaTime;
                if (text[i].fillAmount == 1)
                {
                    flag[i] = false;
                }
            }
        }
    }

    public void OnClickStartChatBtn()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        // The first two bubbles appear together on the click. Chating shows the rest, from chat[2]
        // on.
        chat[0].SetActive(true);
        chat[1].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (0)").transform.position;
        
        StartCoroutine(Chating());
    }

    /// <summary>
    /// After the first 1 s flag[0] starts filling. Each later step shows the next chat entry, moves
    /// the dot and sets the next flag, and flag[12] comes with no new bubble. The waits of 1 s, 4
    /// s, eleven of 3 s and a final 2 s add up to 40 s before nextScene moves.
    /// </summary>
    IEnumerator Chating()
    {
        yield return new WaitForSeconds(1.0f);
        flag[0] = true;
        yield return new WaitForSeconds(4.0f);
        chat[2].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (1)").transform.position;
        flag[1] = true;
        yield return new WaitForSeconds(3.0f);
        chat[3].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (2)").transform.position;
        flag[2] = true;
        yield return new WaitForSeconds(3.0f);
        chat[4].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (3)").transform.position;
        flag[3] = true;
        yield return new WaitForSeconds(3.0f);
        chat[5].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (4)").transform.position;
        flag[4] = true;
        // From this step on, Content is raised to fixed heights (3.6, 5.6, 6.0, then 7 to 10) at 1
        // unit per second, so newer bubbles stay in view.
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", 3.6, "speed", 1.0f, "easetype", "linear"));
        yield return new WaitForSeconds(3.0f);
        chat[6].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (5)").transform.position;
        flag[5] = true;
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", 5.6, "speed", 1.0f, "easetype", "linear"));
        yield return new WaitForSeconds(3.0f);
        chat[7].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (6)").transform.position;
        flag[6] = true;
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", 6.0, "speed", 1.0f, "easetype", "linear"));
        yield return new WaitForSeconds(3.0f);
        chat[8].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (7)").transform.position;
        flag[7] = true;
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", 7.0, "speed", 1.0f, "easetype", "linear"));
        yield return new WaitForSeconds(3.0f);
        chat[9].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (8)").transform.position;
        flag[8] = true;
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", 8.0, "speed", 1.0f, "easetype", "linear"));
        yield return new WaitForSeconds(3.0f);
        chat[10].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (9)").transform.position;
        flag[9] = true;
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", 9.0, "speed", 1.0f, "easetype", "linear"));
        yield return new WaitForSeconds(3.0f);
        chat[11].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (10)").transform.position;
        flag[10] = true;
        iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("y", 10.0, "speed", 1.0f, "easetype", "linear"));
        yield return new WaitForSeconds(3.0f);
        chat[12].SetActive(true);
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position (11)").transform.position;
        flag[11] = true;
        yield return new WaitForSeconds(3.0f);
        // Only the dot moves at this last step, to its final spot, while text[12] fills.
        GameObject.Find("dot").transform.position = GameObject.Find("dot_position_last").transform.position;
        flag[12] = true;
        yield return new WaitForSeconds(2.0f);

        //Move nextScene
        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -1, "speed", 2f, "easetype", iTween.EaseType.easeOutQuad));
    }
}
