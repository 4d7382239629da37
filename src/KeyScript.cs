/*
 * Records that the key is held once GetKey is called; nothing here resets it.
 */
using UnityEngine;

public class KeyScript : MonoBehaviour
{
    public bool HasKey;

    public void GetKey()
    {
        HasKey = true;
    }
}
