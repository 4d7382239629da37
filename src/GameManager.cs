/*
 * Counts finished objectives and switches on lose screens by index, and publishes itself through
 * the static Instance in Awake.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public int ObjectivesDone;
    public GameObject[] LooseScreens;

    void Awake()
    {
        Instance = this;
    }

    public void ObjectiveComplete()
    {
        ObjectivesDone++;
    }

    public void GameLoose(int screen)
    {
        // An index outside LooseScreens throws.
        LooseScreens[screen].SetActive(true);
    }
}
