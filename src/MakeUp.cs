/*
 * Walks the player through seven make-up steps. Each step's grid of choices is shown in turn, and
 * tapping a choice enables the matching sprite and brings up the Ok button. SetName must be called
 * before onClickItems, because the sprite objects are found by joining itemName with the choice
 * number. Progress is kept in GameManager.Instance.Okcount.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MakeUp : MonoBehaviour {

    string itemName;

    public ParticleSystem particle,particle2;

    public GameObject[] items = new GameObject[7];

    public GameObject[] gridItems = new GameObject[7];

    // Use this for initialization
    void Start () {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomRight);
       
        // Always opens on the first grid, whatever Okcount holds.
        gridItems[0].SetActive(true);

    }

    public void SetName(string name)
    {
        itemName = name;
    }

    public void onClickItems(int i)
    {
        iTween.MoveTo(GameObject.Find("Ok"), iTween.Hash("y", -2.17, "easetype", iTween.EaseType.easeOutBack, "speed", 1f));
        GameObject.Find("Ok").GetComponent<Button>().enabled = true;
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();
        particle.Play();
        // With itemName "X", this enables X followed by i and disables the rest of X1 to X5. If
        // any of those objects is missing, GetComponent is called on null and throws.
        for (int a = 1; a < 6; a++)
        {
            if (i == a)
            {
                GameObject.Find(itemName + a).GetComponent<SpriteRenderer>().enabled = true;
               
            }
            else
            {
                GameObject.Find(itemName + a).GetComponent<SpriteRenderer>().enabled = false;
               
            }
            Debug.Log("Name is :" + itemName + a);
        }
    }

    public void OnClickOkBtn()
    {
        GameObject.Find("Great job").GetComponent<AudioSource>().Play();
        gridItems[GameManager.Instance.Okcount].SetActive(false);
        GameManager.Instance.Okcount +=1;
        particle2.Play();
        iTween.MoveTo(GameObject.Find("Ok"), iTween.Hash("y", -4f, "easetype", iTween.EaseType.easeInBack, "speed", 1f));
        // Okcount runs from 0 to 6 over the seven grids. The seventh Ok raises it to 7, so it is
        // reset to 0 and nextScene moves in instead of another grid.
        if (GameManager.Instance.Okcount <= 6)
        {
            gridItems[GameManager.Instance.Okcount].SetActive(true);
        }
        else
        {
            GameManager.Instance.Okcount = 0;
            iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", 1, "speed", 2f, "easetype", "linear"));
        }
    }
}
