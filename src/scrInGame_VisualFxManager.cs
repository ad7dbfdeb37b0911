/*
 * Plays particle effects for tapped exposed-letter panels and for stage completion, through a
 * single instance found in the scene on first use.
 */
using UnityEngine;

public class scrInGame_VisualFxManager : MonoBehaviour
{
    static private scrInGame_VisualFxManager _instance;

    [SerializeField] private ParticleSystem[] humanFingeredExposedLetterVFXs;
    [SerializeField] private ParticleSystem stageCompletedVFX;


    static public scrInGame_VisualFxManager instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrInGame_VisualFxManager>(); }
            return _instance;
        }
    }
    /// <summary>
    /// Only the letter effects are changed here; the stage-completed effect keeps its own
    /// playOnAwake setting.
    /// </summary>
    private void Start()
    {
        for (int i = 0; i < humanFingeredExposedLetterVFXs.Length; i++)
        {
            humanFingeredExposedLetterVFXs[i].playOnAwake = false;
        }
    }

    /// <summary>
    /// One-based, so panel 1 uses element 0. A running effect is stopped and played again, so a
    /// quick second tap restarts its emission instead of being ignored.
    /// </summary>
    public void PlayVFX_HumanFingeredExposedLetter(int _indexOfExposedLetterPanel)
    {
        if (humanFingeredExposedLetterVFXs[_indexOfExposedLetterPanel - 1].isStopped)
        {
            humanFingeredExposedLetterVFXs[_indexOfExposedLetterPanel - 1].Play();
        }
        else
        {
            humanFingeredExposedLetterVFXs[_indexOfExposedLetterPanel - 1].Stop();
            humanFingeredExposedLetterVFXs[_indexOfExposedLetterPanel - 1].Play();
        }

        
    }
    public void PlayVFX_StageCompleted()
    {
        stageCompletedVFX.Play();
    }
}
