using StandIn;
using UnityEngine;
using Xunit;

public class EverywhereTests : FreshWorld
{
    static void MakeGemsBank()
    {
        new GameObject("Settings").AddComponent<scrUNDEAD_DeveloperGameSettings>();
        new GameObject("Gems").AddComponent<scrUNDEAD_SAVED_GemsManager>();
    }

    [Fact]
    public void Job30_GemsSurviveARestart()
    {
        MakeGemsBank();
        Assert.Equal(100, scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems());
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems(10);

        Engine.Clear();
        Application.persistentDataPath = saveFolder;
        MakeGemsBank();

        Assert.Equal(110, scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems());
    }
}
