/*
 * Serializable inspector entry pairing a game name with its ad sprite and URL.
 */
using UnityEngine;

[System.Serializable]
public class class_HangingAds {

    public string nameOfGame;

    public Sprite spriteOfHangingAd;

    public string URL;
}
