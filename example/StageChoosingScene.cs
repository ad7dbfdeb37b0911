using System;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        static void BuildStageChoosingScene()
        {
            BuildPersistentManagers();

            Root<scrFLUX_StageChoosing>();

            GameObject main = Obj("CanvasMain");
            CanvasGroup mainGroup = main.AddComponent<CanvasGroup>();
            Root<scrStageChoosingScene_CanvasesManager>(
                "canvasMain_GO", main,
                "canvasLoadingScene_GO", LoadingCanvas(),
                "canvasGroup_CanvasMain", mainGroup);

            scrCanvasStageChoosing_Main_HandleButtonClicks clicks = main.AddComponent<scrCanvasStageChoosing_Main_HandleButtonClicks>();
            Action[] levelClicks =
            {
                clicks.DoOnClick_LevelButton01, clicks.DoOnClick_LevelButton02, clicks.DoOnClick_LevelButton03, clicks.DoOnClick_LevelButton04,
                clicks.DoOnClick_LevelButton05, clicks.DoOnClick_LevelButton06, clicks.DoOnClick_LevelButton07, clicks.DoOnClick_LevelButton08,
            };
            string[] levelRanges = { "1_40", "41_80", "81_120", "121_160", "161_200", "201_240", "241_280", "281_300" };

            // The level panel: a button per range of stages, each with its indicator image
            GameObject levelPanel = Obj("LevelChoosingPanel", main);
            scrCanvasStageChoosing_Main_LevelButtonsManager levelButtons = main.AddComponent<scrCanvasStageChoosing_Main_LevelButtonsManager>();
            for (int level = 1; level <= 8; level++)
            {
                GameObject button = Click(levelPanel, levelClicks[level - 1]);
                button.AddComponent<scrEachLevelChoosingButton_BehaviorAndAppearence>();
                Set(levelButtons, "levelButton_" + levelRanges[level - 1], button.GetComponent<Button>());
                Set(levelButtons, "hasCompletedLevel0" + level + "Indicator_image", Img("LevelIndicator0" + level, button));
            }
            Click(levelPanel, clicks.DoOnClick_BackToStartSCeneButton);

            // Eight stage panels of up to forty stage buttons; stage k is on panel (k-1)/40+1
            scrCanvasStageChoosing_Main_LevelAndStagePanelManager panels = Add<scrCanvasStageChoosing_Main_LevelAndStagePanelManager>(main,
                "levelChoosingContainerPanel_GO", levelPanel);
            GameObject[] stagePanels = new GameObject[8];
            for (int level = 1; level <= 8; level++)
            {
                stagePanels[level - 1] = Obj("StageChoosingPanel0" + level, main, false);
                Set(panels, "stageChoosing0" + level + "ContainerPanel_GO", stagePanels[level - 1]);
                Click(stagePanels[level - 1], clicks.DoOnClick_BackToLevelChoosingPanel);
            }

            int total = totalStages;
            Button[] stageButtons = new Button[total];
            GameObject[] images = new GameObject[total];
            GameObject[] textObjects = new GameObject[total];
            Text[] texts = new Text[total];
            for (int k = 1; k <= total; k++)
            {
                string name = "Stage" + k.ToString("000");
                GameObject button = Btn(name, stagePanels[(k - 1) / 40]);
                stageButtons[k - 1] = button.GetComponent<Button>();
                Add<scrCanvasStageChoosing_Main_EachStageChoosingButton>(button, "indexOfStageAssociatedWithButton", k);
                images[k - 1] = Img(name + "Image", button).gameObject;
                texts[k - 1] = Txt(name + "Text", button, k.ToString());
                textObjects[k - 1] = texts[k - 1].gameObject;
                textObjects[k - 1].AddComponent<Outline>();
            }
            Add<scrCanvasStageChoosing_Main_StageButtonsManager>(main,
                "stageButtons", stageButtons,
                "stageButtonImages_GOs", images,
                "stageButtonTexts_GOs", textObjects,
                "arrayText_StageSelectionButtonsTexts", texts);
        }
    }
}
