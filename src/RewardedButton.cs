using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Events;

[RequireComponent(typeof(Button))]
public class RewardedButton : MonoBehaviour
{


	
	private Button myButton;

	public GameObject videoIcon;
	private Sprite videoIconSprite;

	public Sprite lockIcon;
	
	//This is the ID that Unity has assigned to the zone we want the videos to play in
	private string placementId = "rewardedVideo";
	
	//When the object starts, initialize the button
	void Start()
	{
		myButton = GetComponent<Button>();
		
		// Keeps the original icon so Update can put it back after showing the lock sprite.
		videoIconSprite = videoIcon.transform.GetComponent<Image> ().sprite;

		//If we have a button...
		if (myButton)
		{
			//...add an event handler to it...
			myButton.onClick.AddListener(ShowAd);
		}
		
		// The unlock is stored under the GameObject name, so buttons with the same name share one
		// unlock. A 1 means a video was finished before, and the button stays unlocked for good.
		if(PlayerPrefs.GetInt(this.gameObject.name,0) == 1)
		{
			myButton.onClick.RemoveListener (ShowAd);
			// Destroy takes effect at the end of the frame, so the lines below still run, while
			// Update no longer runs after that.
			Destroy (this);
			Destroy (videoIcon);
			myButton.interactable = true;
		}
	}
	
	//Every frame...
	void Update()
	{
		//...check to see if we have a button and whether a video ad is available...
		if (myButton)
		{
			//... and then set the state of the button to match whether or not an ad is available
			myButton.interactable = Advertisement.IsReady(placementId);

			// The button stays locked while no ad is ready, and the lock sprite shows that.
			if(myButton.interactable == true)
			{
				videoIcon.GetComponent<Image>().sprite = videoIconSprite;
			}
			else
			{
				videoIcon.GetComponent<Image>().sprite = lockIcon;
			}
		}
	}
	
	//When you press the button, the rewarded video ad is shown
	void ShowAd()
	{
		//First, we create a new variable with the options we need to pass in order to define what we want to do with the ad
		ShowOptions options = new ShowOptions();
		
		//We can then hand the callback that we set up at the bottom of this script to the options, and Unity will know what's up
		options.resultCallback = HandleShowResult;
		//Using the placement ID we were assigned, and the options that we previously created, we call the Show method, which will display the ad
		Advertisement.Show(placementId, options);

	}
	
	//This is where we set up what we want to do with the callback that Unity has given us
	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			//If the video started playing and played fully, we should grant a reward of some kind
			case ShowResult.Finished:
				Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
				// Only a fully watched video saves the unlock. Skipped and Failed leave the
				// listener in place so the player can try again.
				PlayerPrefs.SetInt(this.gameObject.name,1);
				myButton.onClick.RemoveListener(ShowAd);
				Destroy (this);
				Destroy (videoIcon);
				myButton.interactable = true;

				break;
				
			//If the player skipped the video, don't give them a reward, because they didn't watch the whole thing!
			case ShowResult.Skipped:
				Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");

				break;
				
			//If something went wrong and now we can't play the video, just log it and move on, because players don't need to know
			//"your ad failed to show" isn't nearly as good a message as "here's your reward for waiting"
			case ShowResult.Failed:
				Debug.LogError("---------------------------------Video failed to show-------------------------------------");
				break;
		}
	}
}
