using UnityEngine; 
using System;
using System.Runtime.Serialization.Formatters.Binary;



// construct to save data of stage progress
/// <summary>
/// Serialized into stageProgress.dat, so renaming the type or its field stops old save files from
/// loading through the binder.
/// </summary>
[Serializable]  
class classStageProgressData
{
	public bool[]		savedArrayStageCompletedStauses;

	public classStageProgressData()
	{
		// The length is fixed from the stage total at construction, so the settings instance must
		// already exist.
		savedArrayStageCompletedStauses = new bool[scrUNDEAD_DeveloperGameSettings.instance.Get_TotalAmmountOfStages()];
	}
}
