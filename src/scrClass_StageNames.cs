/*
 * Static name strings for the start, stage-choosing and in-game scenes, readable without an
 * instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class scrClass_StageNames  {


    public static string startScene = "Start_scene";

    public static string stageChoosingScene = "StageChoosing_scene";

    public static string inGameScene = "InGame_scene";





} // scrClass_StageNames
