/*
 * Lets the player pick a hair style and a dress from two scroll panels. Each pick shows only the
 * chosen item, plays a sound and particles, and records progress on GameManager.Instance. Update
 * watches the two done flags and slides in the next-scene button once both are set. The chosen
 * dress number is stored for later scenes, which use it to index their own dress arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class DressUp : MonoBehaviour {


    public GameObject[] hair, dress;

    public GameObject dresScroll, hairScroll;

    ParticleSystem particle;
	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        particle = GameObject.Find("particle").GetComponent<ParticleSystem>();
        iTween.ScaleTo(GameObject.Find("dressBtn"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 0.5f, "easetype", "linear", "looptype", "PingPong"));
        iTween.ScaleTo(GameObject.Find("hairBtn"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 0.5f, "easetype", "linear", "looptype", "PingPong"));
    }

    public void OnClickHairBtn(int item_no)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();
        GameManager.Instance.hairDone = true;
        particle.Play();
        // Only indices 1 to 5 are touched, so hair and dress need at least six entries and entry 0
        // is never changed here. An item_no outside 1..5 hides all five.
        for (int i = 1; i < 6; i++)
        {
            if (i == item_no)
            {
                hair[i].SetActive(true);
            }
            else
            {
                hair[i].SetActive(false);
            }
        }
    }

    public void OnClickDressBtn(int item_no)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();
        GameManager.Instance.dressDone = true;
        // GirlFlying and LastScene read this value as an index into their dress arrays.
        GameManager.Instance.dress = item_no;
        particle.Play();
        for (int i = 1; i < 6; i++)
        {
            if (i == item_no)
            {
                dress[i].SetActive(true);
            }
            else
            {
                dress[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// The overloads without a parameter only switch which scroll panel is visible.
    /// </summary>
    public void OnClickDressBtn()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        dresScroll.SetActive(true);
        hairScroll.SetActive(false);
    }
    public void OnClickHairBtn()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        hairScroll.SetActive(true);
        dresScroll.SetActive(false);
    }
    // Update is called once per frame
    void Update () {

        // Both flags are cleared right after the move starts, so the tween is issued once. Picking
        // both hair and dress again would issue it a second time.
        if (GameManager.Instance.hairDone && GameManager.Instance.dressDone)
        {
            iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -1.0, "speed", 1f, "easetype", "linear"));
            GameManager.Instance.dressDone = false;
            GameManager.Instance.hairDone = false;
        }
	}
}
