/*
 * Shows a star-rating popup where tapping a star fills stars up to it and stores that count; Rate
 * pops the panel, then sends low ratings to a feedback email and higher ones to the store page.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel{

	public Texture emptyStar;
	public Texture fullStar;
	public GameObject starsRoot;
	List<GameObject> stars;
	int currentStars = 1;
	string rateUsURL = "market://details?id=com.example.dentistmania";

	// Use this for initialization
	void Start () {
		
		stars = new List<GameObject>();
		foreach(Transform child in starsRoot.transform){
			stars.Add(child.gameObject);
		}
		currentStars = 1;
	}
	
	void DisableAll(){
		foreach(GameObject star in stars){
			star.GetComponent<UITexture>().mainTexture = emptyStar;
		}
	}
	
	void Enable(int count){
		DisableAll();
		for(int i=0;i<count;i++){
			stars[i].GetComponent<UITexture>().mainTexture = fullStar;
		}
	}
	
	public void btnStarClicked(GameObject star){
		// Each star's name must parse as its 1-based count; naming the third star "3" fills list
		// entries 0 to 2.
		int iOffset = int.Parse(star.gameObject.name);
		Enable(iOffset);
		currentStars = iOffset;
	}
	
	public void btnNotNow(){
		GoogleAnalytics.LogEvent("Feedback", "Not Now", "Button Clicked", 0);
		GameNavigationController.Instance.PopMenu();
	}
	
	public void btnRate(){
		GameNavigationController.Instance.PopMenu();
		// One or two stars, including the untouched default of 1, go to email.
		if(currentStars <= 2){
			GoogleAnalytics.LogEvent("Feedback", "Rate", "Email", 0);
			SendEmail();
		}else{
			GoogleAnalytics.LogEvent("Feedback", "Rate", "Store", 0);
			Application.OpenURL(rateUsURL);
		}
	}
	
	private void SendEmail()
    {
        string email = "feedback@games.example";
        string subject = MyEscapeURL("Deficiencies in Dentist Mania");
        string body = MyEscapeURL("Hello! Following is what is think can improve the game Dentist Mania" + "\n");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }
	
	private string MyEscapeURL (string url)
    {
        // EscapeURL encodes spaces as "+"; replacing them with %20 keeps spaces in the mailto
        // subject and body.
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
}
