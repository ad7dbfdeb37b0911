using UnityEngine; 
using System;
using System.Runtime.Serialization.Formatters.Binary;



// construct to save data of stage progress
[Serializable]  
class classStageProgressData
{
	public bool[]		savedArrayStageCompletedStauses;

	public classStageProgressData()
	{
		savedArrayStageCompletedStauses = new bool[scrUNDEAD_DeveloperGameSettings.instance.Get_TotalAmmountOfStages()];
	}
}
