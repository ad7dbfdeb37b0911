/*
 * Builds the scene: persistent managers, then a CanvasMain object whose
 * scrCanvas_WholeGameCompleted_Main gets a click object calling its
 * DoOnClick_BackToStartSceneButton, and a loading canvas.
 */
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void BuildWholeGameCompletedScene()
        {
            BuildPersistentManagers();

            GameObject main = Obj("CanvasMain");
            scrCanvas_WholeGameCompleted_Main completed = main.AddComponent<scrCanvas_WholeGameCompleted_Main>();
            completed.goToStartSceneButton_GO = Click(main, completed.DoOnClick_BackToStartSceneButton);
            completed.canvasLoadingScene_GO = LoadingCanvas();
        }
    }
}
