/*
 * Scales a target object up and down in an endless ping-pong tween while this component is
 * enabled, and puts its scale back when stopped. Awake records the starting scale, OnEnable starts
 * the tween if allowed, and OnDisable cancels it and restores the scale.
 */
using UnityEngine;

public class scrGO_PoppingInAndOut : MonoBehaviour {

	[SerializeField]
	private GameObject gameobjectToPopInAndOut;

    [SerializeField]
    private bool shouldPopInOutOnEnable = true;

    [SerializeField]
    private float durationOfMotionPeriod;

    [SerializeField]
    private float maxScale;

    [SerializeField]
    private LeanTweenType typeOfMotion;




    Transform transformToPopInAndOut;

    private Vector3 initialScale;

    private void Awake () {
        // Captured before any tween runs, so stopping returns the target to its scale from before
        // popping began.
        initialScale = gameobjectToPopInAndOut.transform.localScale;
    } // Awake

    private void OnEnable () {
        if ( shouldPopInOutOnEnable ) {
            StartPopingInOut();
        } // if
    } // OnEnable

    public void StartPopingInOut() {

        // The target grows uniformly to maxScale, then shrinks back, looping until the tween is
        // cancelled.
        LeanTween.scale( gameobjectToPopInAndOut , new Vector3( maxScale , maxScale , maxScale ) , durationOfMotionPeriod ).setLoopPingPong().setEase( typeOfMotion );


    } // StartPopingInOut




    private void OnDisable () {
        StopPopingInOut();
    } // OnDisable


    public void StopPopingInOut () {

        // Passing false cancels without calling completion callbacks; the scale is then put back
        // to where the popping started.
        LeanTween.cancel( gameobjectToPopInAndOut , false );
        gameobjectToPopInAndOut.transform.localScale = initialScale;

    } // StopPopingInOut

} // SCR/Go_PopingInAndOut
