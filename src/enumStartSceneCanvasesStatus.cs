/*
 * Names which start-scene canvas is active, plus a loading state and a tutorial state.
 */
using UnityEngine;

public enum enumStartSceneCanvasesStatus{
	ONLY_MAIN_CANVAS_ACTIVE,
	CREDITS_CANVAS_IS_ACTIVE,
	RATE_GAME_CANVAS_IS_ACTIVE,
 	MORE_GAMES_CANVAS_IS_ACTIVE,
 	BUY_GEMS_CANVAS_IS_ACTIVE,
 	LOADING_CANVAS_IS_ACTIVE,
 	TUTORIAL_START_SCENE
}
