/*
 * Shows the loading graphic for the saved language, then loads the Main scene either at once or,
 * when an ad is requested and AdColony accepts the request, after the video finishes.
 */
using UnityEngine;

public class LoadingManager : MonoBehaviour {
	
	private GameObject[] loading;
	public GameObject loadingKor;
	public GameObject loadingEng;
	
	// Use this for initialization
	void Start () {
		loading = new GameObject[]{loadingKor, loadingEng};
		
		for(int i=0; i<loading.Length; i++) {
			if(i == Data.Instance.Language) {
				loading[i].SetActive(true);
			} else {
				loading[i].SetActive(false);
			}
		}
		
		/* 광고가 필요할 시 광고 재생
		 */
		if(Data.Instance.InAdvertisement) {
			
			AdColony.OnVideoStarted = OnVideoStarted;
			AdColony.OnVideoFinished = OnVideoFinished;
			
			// The app playes an advertisement.
			if(AdColony.ShowVideoAd(Constances.ADVERTISE.ADCOLONY.ZONE_ID_1)) {
				
			} else {
				// With ShowVideoAd returning false, the finish callback is not waited on and the
				// scene advances here.
				NextScene();
			}
		} else {
			NextScene();
		}
	}
	
	private void OnVideoStarted()
	{
	}
	
	/// <summary>
	/// Advances whether or not ad_shown is true.
	/// </summary>
	private void OnVideoFinished( bool ad_shown )
	{
		NextScene();
	}
	
	private void NextScene() {
		
		Application.LoadLevel(Constances.SCENES.MAIN);
	}
	
}
