using UnityEngine;

public class testads : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Passes sceneID unchanged to ConsoliAds to show an interstitial.
	/// </summary>
	public void unityshow(int sceneID){
		ConsoliAds.Instance.ShowInterstitial(sceneID);
	}
}
