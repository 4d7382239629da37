// Plain stand-ins for the outside first-person package that the scripts use.
using UnityEngine;

public class FPSPlayer : MonoBehaviour { public static bool HasObject; }

public class AI : MonoBehaviour { public float runSpeed; public bool huntPlayer; }

public class PlayAudioAtPos
{
    // Plays nothing: there is no sound device.
    public static void PlayClipAt(AudioClip clip, Vector3 pos, float vol, float blend, float pitch, float minDist, float maxDist) { }
}
