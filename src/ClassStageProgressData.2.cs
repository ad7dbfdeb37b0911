using System;
using UnityEngine;

/// <summary>
/// Serialized into stageProgress.dat, so renaming the type or its field stops old save files from
/// loading through the binder.
/// </summary>
[Serializable]
internal class classStageProgressData {
    public bool[] savedArrayStageCompletedStauses;


    public classStageProgressData() {
    }
} // ClassStageProgressData
