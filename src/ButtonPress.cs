/*
 * When PickUpItem runs, it plays a pickup sound, turns one object on and another off, then shows a
 * camera view for two seconds before reporting the objective complete and hiding itself.
 */
using System.Collections;
using UnityEngine;

public class ButtonPress : MonoBehaviour
{
    public GameObject ToActive;
    public GameObject ToDisable;
    public GameObject CameraView; //Camera for visual assist
    public AudioClip ItemPickupSound;

    void Start()
    {

    }

    void PickUpItem()
    {
        PlayAudioAtPos.PlayClipAt(ItemPickupSound, transform.position, 1f, 1f, 1f, 1f, 500f);

        ToActive.SetActive(true);
        ToDisable.SetActive(false);
        StartCoroutine(CameraSwitch());
    }

    IEnumerator CameraSwitch()
    {
        CameraView.SetActive(true);
        yield return new WaitForSeconds(2f);
        CameraView.SetActive(false);
        GameManager.Instance.ObjectiveComplete();
        // Deactivating stops this coroutine, so it has to come after the objective is reported.
        gameObject.SetActive(false);
    }
}
