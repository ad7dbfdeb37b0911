/*
 * Turns found-word and missed-word events into Animator triggers on the Animator of the same
 * GameObject. Other code reaches it through a single instance found in the scene on first use.
 * Awake caches the Animator, so the trigger methods rely on Awake having run first.
 */
using UnityEngine;

public class scrCanvasInGame_AnimatorManager : MonoBehaviour
{
    /// <summary>
    /// Each string must match a trigger parameter name in the Animator controller exactly.
    /// </summary>
    const string animTrigger_HumanFoundWord01 = "animTrigger_HumanFoundWord01";
    const string animTrigger_HumanFoundWord02 = "animTrigger_HumanFoundWord02";
    const string animTrigger_HumanFoundWord03 = "animTrigger_HumanFoundWord03";
    const string animTrigger_HumanErredAtWord = "animTrigger_HumanErredAtWord";
    static private scrCanvasInGame_AnimatorManager _instance;

    private Animator thisAnimator;


    static public scrCanvasInGame_AnimatorManager instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrCanvasInGame_AnimatorManager>(); }
            return _instance;
        }
    }

    private void Awake()
    {
        thisAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// Indexes 1 to 3 pick the matching found-word trigger. Any other value, such as 0 or 4, fires
    /// nothing.
    /// </summary>
    public void PlayVFX_HumanFoundWord(int _indexOfWordFound)
    {
        switch (_indexOfWordFound)
        {
            case 1:
                thisAnimator.SetTrigger(animTrigger_HumanFoundWord01);
                break;

            case 2:
                thisAnimator.SetTrigger(animTrigger_HumanFoundWord02);
                break;

            case 3:
                thisAnimator.SetTrigger(animTrigger_HumanFoundWord03);
                break;

            default:
                break;
        }
    }

    public void PlayVFX_HumanErredAtWord()
    {
        thisAnimator.SetTrigger(animTrigger_HumanErredAtWord);
    }
}
