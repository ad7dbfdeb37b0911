using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        const string greekCapitals = "ΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΤΥΦΧΨΩ";

        static void BuildInGameScene()
        {
            BuildPersistentManagers();

            Root<scrFluxInGame_DoAtStartOfLevel>();
            Root<scrFluxInGame_DoAtStartOfStage>();
            Root<scrFluxInGame_DoWhenAllStageWordsHaveBeenFound>();
            Root<scrFluxInGame_DoWhenStageIsOver>();
            Root<scrCharacteristicsOfCurrentStage>();
            Root<scrActiveWordManager>();
            Root<scrConstructedWord_LettersManager>();
            Root<scrConstructedWord_CheckIfConstructedWordIsCorrect>();
            Root<scrInGameHelper_WordsFound_Manager>(
                "ammountOfWordsFoundInCurrentStage", 0,
                "secondsToWaitBetweenFindingWordAndShowingNextActive", 1.5f);
            Root<scrInGameHelper_AndroidBackButtonManager>();
            Root<scrInGame_DevicesDependentBehavior_Android>();

            // Main canvas
            GameObject main = Obj("CanvasMain");
            CanvasGroup mainGroup = main.AddComponent<CanvasGroup>();
            Add<scrCanvasInGame_SetStageTitle>(main, "stageTitle_text", Txt("StageTitle", main));
            Add<scrCanvasInGame_GemsManager>(main, "ammountOfGems_text", Txt("InGameGems", main));

            scrCanvasInGame_StageImageManager image = main.AddComponent<scrCanvasInGame_StageImageManager>();
            GameObject bigImagePanel = Obj("BigImagePanel", main);
            Set(image, "smallImage", Btn("SmallImageButton", main, image.DoOnClick_SmallImageButton).GetComponent<Image>());
            Set(image, "bigImage", Btn("BigImageButton", bigImagePanel, image.DoOnClick_BigImageButton).GetComponent<Image>());
            Set(image, "bigImagePanel_GO", bigImagePanel);

            scrCanvasInGame_RelativeOrObserveManager relativeOrObserve = main.AddComponent<scrCanvasInGame_RelativeOrObserveManager>();
            foreach (string type in new[] { "relative", "observe" })
                foreach (string part in new[] { "BackgroundImage", "UpperBackgroundImage", "LowerBackgroundImage", "Image" })
                    Set(relativeOrObserve, type + part + "_GO", Img(char.ToUpper(type[0]) + type.Substring(1) + part, main).gameObject);

            // The three words: a button to make each active, its active image, eight letter panels
            scrCanvasInGame_ThreeWordsActiveWordManager activeWord = main.AddComponent<scrCanvasInGame_ThreeWordsActiveWordManager>();
            scrCanvasInGame_EachLetterPanelInThreeWords[][] letterPanels = new scrCanvasInGame_EachLetterPanelInThreeWords[3][];
            for (int word = 1; word <= 3; word++)
            {
                GameObject wordButton = Img("Word" + word + "Button", main).gameObject;
                Add<scrEachWordActivationButton>(wordButton, "indexOfWordToActivate", word);
                Set(activeWord, "word0" + word + "Button_GAMEOBJECT", wordButton);
                Set(activeWord, "word0" + word + "ActiveImage_GAMEOBJECT", Img("Word" + word + "ActiveImage", main, false).gameObject);

                letterPanels[word - 1] = new scrCanvasInGame_EachLetterPanelInThreeWords[8];
                for (int panel = 1; panel <= 8; panel++)
                {
                    GameObject slot = Obj("Word" + word + "Panel" + panel, main);
                    Image container = Img("Word" + word + "Panel" + panel + "Container", slot);
                    letterPanels[word - 1][panel - 1] = Add<scrCanvasInGame_EachLetterPanelInThreeWords>(slot,
                        "indexOfWordThatPanelBelongsTo", word,
                        "indexOfThisPanel", panel,
                        "imageOfLetterContainer_GO", container.gameObject,
                        "letter_text", Txt("Word" + word + "Letter" + panel, container.gameObject));
                }
            }
            GameObject threeWords = Obj("ThreeWords", main);
            Add<scrCanvasInGame_ThreeWordsFailureAtFindingWord>(threeWords, LetterPanelFields(letterPanels));
            Add<scrCanvasInGame_ThreeWordsKeepCertainNumberOfLetterPanels>(threeWords, LetterPanelFields(letterPanels));
            Add<scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters>(threeWords, LetterPanelFields(letterPanels));
            Add<scrCanvasInGame_ThreeWordsPlaceLetter>(threeWords, LetterPanelFields(letterPanels));

            // Twelve exposed panels, each with one button per Greek capital, and an effect each
            scrCanvasInGame_ExposedLetters_EachExposedLetterPanel[] exposed = new scrCanvasInGame_ExposedLetters_EachExposedLetterPanel[12];
            ParticleSystem[] letterEffects = new ParticleSystem[12];
            for (int panel = 1; panel <= 12; panel++)
            {
                string number = panel.ToString("00");
                GameObject slot = Obj("ExposedPanel" + number, main);
                GameObject[] letterButtons = new GameObject[greekCapitals.Length];
                for (int i = 0; i < greekCapitals.Length; i++)
                {
                    letterButtons[i] = Obj("Letter" + number + "_" + greekCapitals[i], slot, false);
                    Add<scrEachExposedLetterButton>(letterButtons[i],
                        "characterRepresented", greekCapitals[i],
                        "indexOfPanelOfExposedLetterButton", panel,
                        "indexOfLetterInWord", -100);
                }
                exposed[panel - 1] = Add<scrCanvasInGame_ExposedLetters_EachExposedLetterPanel>(slot,
                    "arrayExposedLetterButtons_GOs", letterButtons,
                    "hollowImage_GO", Img("ExposedPanel" + number + "Hollow", slot).gameObject);
                letterEffects[panel - 1] = Obj("ExposedLetterVFX" + number, main).AddComponent<ParticleSystem>();
            }
            Add<scrCanvasInGame_ExposedLetters_Manager>(main, "arrayScriptOfEachExposedLetterPanel", exposed);
            Root<scrInGameHelper_EraserManager>("arrayScriptsFromEachExposedLetterPanel", exposed);
            Root<scrInGame_VisualFxManager>(
                "humanFingeredExposedLetterVFXs", letterEffects,
                "stageCompletedVFX", Obj("StageCompletedVFX", main).AddComponent<ParticleSystem>());
            Add<scrCanvasInGame_AnimatorManager>(Obj("InGameAnimator", main)).gameObject.AddComponent<Animator>();

            // The panels a completed stage shows when opened again
            GameObject completedUpper = Obj("CompletedStageUpperPanel", main);
            Add<scrCanvasInGame_StageCompletedPanelsManager>(main,
                "stageCompletedUpperPanel_GO", completedUpper,
                "stageCompletedLowerPanel_GO", Obj("CompletedStageLowerPanel", main),
                "stageCompleted_StageTitle_text", Txt("CompletedStageTitle", completedUpper));

            // Spells and their prices
            Root<scrSpellsManager_SpellPrices>(
                "priceRevealLetterSpell", 10,
                "priceHideExtraLettersSpell", 20,
                "priceRevealActiveWordSpell", 40);
            scrSpellsManager_BoughtRevealLetter revealLetter = Root<scrSpellsManager_BoughtRevealLetter>();
            scrSpellsManager_BoughtHideExtraLetters hideExtraLetters = Root<scrSpellsManager_BoughtHideExtraLetters>();
            scrSpellsManager_BoughtRevealActiveWord revealActiveWord = Root<scrSpellsManager_BoughtRevealActiveWord>();

            scrCanvasInGame_HandleButtonClicks clicks = main.AddComponent<scrCanvasInGame_HandleButtonClicks>();
            Click(main, clicks.DoOnClick_HelpButton);
            Click(main, clicks.DoOnClick_EraserButton);
            Click(main, clicks.DoOnClick_OpenInGameOptionsButton);

            scrCanvasInGame__DEBUG debug = main.AddComponent<scrCanvasInGame__DEBUG>();
            Click(main, debug.DoOnClick_UnitySimpleButton);
            Click(main, debug.DoOnClick_UnityRewardedButton);
            Add<scrCanvasDebug_Manager>(main,
                "debugUpper_text", Txt("DebugUpper", main),
                "debugLower_text", Txt("DebugLower", main));

            // Overlay canvases
            GameObject startingStage = Obj("CanvasStartingStage", null, false);
            Add<scrCanvas_StartingAStage>(startingStage,
                "indexOfStage_text", Txt("StartingStageIndex", startingStage),
                "typeOfStage_text", Txt("StartingStageType", startingStage),
                "relativeCoveringBackgroundImage_GO", Img("RelativeCoveringBackgroundImage", startingStage).gameObject,
                "relativeTypeImage_GO", Img("RelativeTypeImage", startingStage).gameObject,
                "observeCoveringBackgroundImage_GO", Img("ObserveCoveringBackgroundImage", startingStage).gameObject,
                "observeTypeImage_GO", Img("ObserveTypeImage", startingStage).gameObject);

            GameObject options = Obj("CanvasInGameOptions", null, false);
            GameObject spendGems = Obj("CanvasSpendGems", null, false);
            GameObject buyGems = BuyGemsCanvas();
            GameObject rateGame = RateGameCanvas();
            GameObject stageCompleted = StageCompletedCanvas();
            GameObject loading = LoadingCanvas();
            scrInGame_CanvasesManager canvases = Root<scrInGame_CanvasesManager>(
                "canvasMain_GO", main,
                "canvasStartingStage_GO", startingStage,
                "canvasInGameOptions_GO", options,
                "canvasSpendGems_GO", spendGems,
                "canvasBuyGems_GO", buyGems,
                "canvasRateGame_GO", rateGame,
                "canvasStageCompleted_GO", stageCompleted,
                "canvasLoadingScene_GO", loading,
                "canvasGroup_CanvasMain", mainGroup);

            Btn("ResumeGame", options, canvases.ActivateMainCanvas_HideAllOtherCanavases);
            Click(options, clicks.DoOnClick_GoToStageChoosingSceneButton);

            scrUNDEAD_GlobalAudioManager audio = scrUNDEAD_GlobalAudioManager.instance;
            Btn("HumanBought_RevealLetter", spendGems, audio.PlaySFX_SpellBought, revealLetter.HumanBought_RevealLetter, canvases.ActivateMainCanvas_HideAllOtherCanavases);
            Btn("HumanBought_HideExtraLetters", spendGems, audio.PlaySFX_SpellBought, hideExtraLetters.HumanBought_HideExtraLetters, canvases.ActivateMainCanvas_HideAllOtherCanavases);
            Btn("HumanBought_RevealActiveWord", spendGems, audio.PlaySFX_SpellBought, revealActiveWord.HumanBought_RevealActiveWord, canvases.ActivateMainCanvas_HideAllOtherCanavases);
            scrCanvas_BuyGems_Manager buy = buyGems.GetComponent<scrCanvas_BuyGems_Manager>();
            Btn("BuyGemsButton", spendGems, () => buy.ShowCanvasSpendGemsAfterClosingBuyGemsCanvas(true), canvases.ActivateBuyGemsCanvas);
            Btn("CloseSpendGems", spendGems, canvases.ActivateMainCanvas_HideAllOtherCanavases);

            // Stage 1 teaches the game
            scrInGameHelper_Tutorial_Manager tutorials = Root<scrInGameHelper_Tutorial_Manager>();
            GameObject tutorial = Obj("CanvasTutorialStage1", null, false);
            Btn("CloseTutorialCanvas", tutorial, tutorials.CloseTutorialCanvas);
            Set(tutorials, "list_TutorialsPerStage", new List<scrInGameHelper_Tutorial_Manager.class_TutorialsPerStage>
            {
                new scrInGameHelper_Tutorial_Manager.class_TutorialsPerStage { Description = "How to play", indexOfStage = 1, tutorialCanvas_GO = tutorial },
            });
        }

        static object[] LetterPanelFields(scrCanvasInGame_EachLetterPanelInThreeWords[][] letterPanels)
        {
            return new object[]
            {
                "letterPanelScriptsInWord01", letterPanels[0],
                "letterPanelScriptsInWord02", letterPanels[1],
                "letterPanelScriptsInWord03", letterPanels[2],
            };
        }

        static GameObject StageCompletedCanvas()
        {
            GameObject canvas = Obj("CanvasStageCompleted", null, false);
            scrCanvas_StageCompleted completed = canvas.AddComponent<scrCanvas_StageCompleted>();
            GameObject earnedGems = Obj("EarnedGemsPanel", canvas);
            GameObject lower = Obj("StageCompletedCanvasLowerPanel", canvas);
            GameObject next = Click(lower, completed.DoOnClick_GoToNextStage);
            Add<scrGO_PoppingInAndOut>(next,
                "gameobjectToPopInAndOut", next,
                "shouldPopInOutOnEnable", true,
                "durationOfMotionPeriod", 0.5f,
                "maxScale", 1.1f,
                "typeOfMotion", LeanTweenType.easeInOutSine);
            Click(lower, completed.DoOnClick_QuitGameButton);
            Set(completed, "stageHasBeenCompleted_text", Txt("StageHasBeenCompleted", canvas));
            Set(completed, "threeWordsFound_text", Txt("ThreeWordsFound", canvas));
            Set(completed, "ammountOfGemsInBank_text", Txt("StageCompletedGemsInBank", canvas));
            Set(completed, "canvasGroup_lowerPanel", lower.AddComponent<CanvasGroup>());
            Set(completed, "ammountOfEarnedGemsVFXPanel_GO", earnedGems);
            Set(completed, "ammountOfEarnedGemsVFXPanel_text", Txt("EarnedGems", earnedGems));
            Set(completed, "distanceOfMotionVector", new Vector3(0f, 100f, 0f));
            Set(completed, "durationOfMotion", 1f);
            Set(completed, "typeOfMotion", LeanTweenType.easeOutQuad);
            return canvas;
        }
    }
}
