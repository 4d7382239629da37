/*
 * Handles picking up an item: it plays a sound, then applies each effect whose reference is set,
 * reports the objective complete and destroys the object.
 */
using UnityEngine;

public class ObjectPickup : MonoBehaviour
{
    public GameObject NextObject;
    public GameObject UIElement;
    public AI EnemyAIScript;
    public KeyScript KeyRef;
    public AudioClip ItemPickupSound;
    public AudioClip PainSound;
    
    void PickUpItem()
    {
        //Basic function to pickup the keycard

        if (ItemPickupSound)
        {
            // The pain sound plays instead when no pickup sound is assigned.
            PlayAudioAtPos.PlayClipAt(ItemPickupSound, transform.position, 0.75f, 1f, 1f, 1f, 500f);
        }
        else PlayAudioAtPos.PlayClipAt(PainSound, transform.position, 0.75f, 1f, 1f, 1f, 500f);

        if (NextObject)
        {
            NextObject.SetActive(true);
        }
        if (UIElement)
        {
            UIElement.SetActive(true);
            // The flag is set only when a UI element is linked, and PictureCheck reads it.
            FPSPlayer.HasObject = true;
        }
        if (KeyRef)
        {
            KeyRef.GetKey();
        }
        if (EnemyAIScript)
        {
            // Makes the linked enemy hunt the player at speed 5.
            EnemyAIScript.runSpeed = 5f;
            EnemyAIScript.huntPlayer = true;
        }
        
        GameManager.Instance.ObjectiveComplete();
        Destroy(gameObject);
    }

}
