using UnityEngine;

/// <summary>
/// Serializable, so the Inspector can override these defaults per instance.
/// </summary>
[System.Serializable]
public class classStageNames
{
    //The public strings here are used to load scenes using SceneManager.LoadSceene("...")
    public string startScene_Name = "Start_scene";

    /// <summary>
    /// The names must match the scene names in the build settings exactly, or the scene load fails.
    /// </summary>
    public string stageChoosingScene_Name = "StageChoosing_scene";

    public string inGamesScene_Name = "InGame_scene";
}
