using UnityEngine;

public class chartboostscript : MonoBehaviour {
	void Start(){
		// Shows an interstitial once, when this object starts, passing ID 2.
		ConsoliAds.Instance.ShowInterstitial(2);
	}
	// Update is called once per frame
	void Update () {

	}
}
