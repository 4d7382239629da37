/*
 * A trigger that advances the objective only when a collider tagged Player enters while
 * FPSPlayer.HasObject is set.
 */
using UnityEngine;

public class PictureCheck : MonoBehaviour
{
    public AudioClip CameraClick;

    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        //If player has picture then progress
        if (other.gameObject.tag.Equals("Player") && FPSPlayer.HasObject)
        {
            if (CameraClick)
            PlayAudioAtPos.PlayClipAt(CameraClick, other.transform.position, 1f, 1f, 1f, 1f, 500f);

            // Uses the NextObject of an ObjectPickup on this same object, if one exists.
            if (gameObject.GetComponent<ObjectPickup>() && gameObject.GetComponent<ObjectPickup>().NextObject)
            {
                gameObject.GetComponent<ObjectPickup>().NextObject.SetActive(true);
            }
            GameManager.Instance.ObjectiveComplete();
            // Deactivating stops further trigger events, so the objective is reported once.
            gameObject.SetActive(false);
        }
    }
}
