/*
 * Initialises the StartApp SDK on Start and, on request, loads an offer-wall ad and then shows it.
 */
using UnityEngine;
using StartApp;

public class scrUNDEAD_StartappAdsManager : MonoBehaviour {
	void Start () {
        StartAppWrapper.init();
    }


    public void Show_StartappAd_OfferWall () {

        StartAppWrapper.loadAd( StartAppWrapper.AdMode.OFFERWALL );

        StartAppWrapper.showAd();

    } // Show_StartappAd


} // StartappAdsManager
