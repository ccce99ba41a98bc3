using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Switches between spa panels by turning GameObjects on and off. After 2 s the face and hair
/// panels show, and the Enable methods swap in the pimple or mask panels while sliding their button
/// off-screen.
/// </summary>
public class SpaMain : MonoBehaviour {

    public GameObject FaceBeauty;
    public GameObject Pimples;
    public GameObject ApplyMask;

    public GameObject Hair;
    public GameObject CloseHair;

    // Use this for initialization
    IEnumerator Start () {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        // If a button is pressed during this wait, it is undone when the wait ends, because the
        // lines below hide Pimples, ApplyMask and CloseHair again.
        yield return new WaitForSeconds(2.0f);
        FaceBeauty.SetActive(true);
        Hair.SetActive(true);
        Pimples.SetActive(false);
        ApplyMask.SetActive(false);
        CloseHair.SetActive(false);
    }

    public void EnablePimples()
    {
        iTween.MoveTo(GameObject.Find("PimpleButton"), iTween.Hash("y", -4.1, "speed", 2f, "easetype", "linear"));
        // Hair is left as it is here; only EnableMaskApply hides it.
        FaceBeauty.SetActive(false);
        Pimples.SetActive(true);
        ApplyMask.SetActive(false);
        CloseHair.SetActive(false);
    }

    public void EnableMaskApply()
    {
        iTween.MoveTo(GameObject.Find("MaskButton"), iTween.Hash("y", -4.1, "speed", 2f, "easetype", "linear"));
        FaceBeauty.SetActive(false);
        Hair.SetActive(false);
        Pimples.SetActive(false);
        ApplyMask.SetActive(true);
        CloseHair.SetActive(true);
    }
}
