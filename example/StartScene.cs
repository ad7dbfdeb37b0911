using System.Collections.Generic;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void BuildStartScene()
        {
            BuildPersistentManagers();

            Root<scrFLUX_Start_DoAtStartOfScene>();

            // Main canvas
            GameObject main = Obj("CanvasMain");
            CanvasGroup mainGroup = main.AddComponent<CanvasGroup>();
            scrCanvas_StartMain_HandleButtonClicks clicks = main.AddComponent<scrCanvas_StartMain_HandleButtonClicks>();
            Click(main, clicks.DoOnClick_StartButton);
            GameObject audioButton = Click(main, clicks.DoOnClick_AudioOnOffButton);
            Add<scrCanvas_StartMain_AudioButtonManager>(main,
                "audioOnImage_GO", Img("AudioOnImage", audioButton).gameObject,
                "audioOffImage_GO", Img("AudioOffImage", audioButton).gameObject);
            Click(main, clicks.DoOnClick_CreditsButton);
            Click(main, clicks.DoOnClick_RateGameButton);
            Click(main, clicks.DoOnClick_MoreGamesButton);
            GameObject gift = Click(main, clicks.DoOnClick_HumanWantsToCollectGiftGems);
            Add<scrCanvas_StartMain_GemsGiftManager>(gift,
                "thisAnimator", gift.AddComponent<Animator>(),
                "gemImage_GO", Img("GiftGemImage", gift).gameObject,
                "boxImage_GO", Img("GiftBoxImage", gift).gameObject,
                "timeRemaining_text", Txt("GiftTimeRemaining", gift));
            Add<scrCanvas_StartMain_AmmountOfGemsInBankManager>(main, "ammountOfGems_text", Txt("GemsInBank", main));
            Click(main, clicks.DoOnClick_QuitButton);
            Click(main, clicks.DoOnClick_ShowTutorialStartScene);
            Click(main, clicks.DoOnClick_DebugButton);
            Click(main, clicks.DoOnClick_ChartboostInterstitial);

            GameObject hangingPanel = Obj("HangingAdPanel", main);
            scrCanvas_StartMain_HangingAd hanging = hangingPanel.AddComponent<scrCanvas_StartMain_HangingAd>();
            Set(hanging, "hangingAdPanel_GO", hangingPanel);
            Set(hanging, "hangingAd_button", Click(hangingPanel, hanging.DoOnClick_HangingAd).GetComponent<UnityEngine.UI.Button>());
            Set(hanging, "listClassHangingAds", new List<class_HangingAds>
            {
                new class_HangingAds { nameOfGame = "Cross-promotion 1", spriteOfHangingAd = new Sprite(), URL = "https://example.org/more-games/1" },
                new class_HangingAds { nameOfGame = "Cross-promotion 2", spriteOfHangingAd = new Sprite(), URL = "https://example.org/more-games/2" },
            });

            // Overlay canvases
            GameObject credits = Obj("CanvasCredits", null, false);
            Click(credits, credits.AddComponent<scrCanvas_Credits_Manager>().DoOnClick_CloseCreditsCanvasButton);
            GameObject rateGame = RateGameCanvas();
            GameObject moreGames = Obj("CanvasMoreGames", null, false);
            GameObject buyGems = BuyGemsCanvas();
            GameObject loading = LoadingCanvas();
            GameObject tutorial = Obj("CanvasTutorialStartScene", null, false);
            Click(tutorial, tutorial.AddComponent<scrCanvas_Tutorial_StartScene>().DoOnClick_CloseTutorialStartSceneCanvas);

            scrStartScene_CanvasesManager canvases = Root<scrStartScene_CanvasesManager>(
                "canvasMain_GO", main,
                "canvasCredits_GO", credits,
                "canvasRateGame_GO", rateGame,
                "canvasMoreGames_GO", moreGames,
                "canvasBuyGems_GO", buyGems,
                "canvasLoadingChoosingScene_GO", loading,
                "canvasTutorial_StartScene_GO", tutorial,
                "canvasGroup_CanvasMain", mainGroup);
            Btn("CloseMoreGames", moreGames, canvases.ActivateMainCanvas_HideAllOtherCanavases);

            Root<scrStartScene_AndroidBackButtonManager>();
            Root<scrStartScene_GemsGiftManager>();
        }
    }
}
