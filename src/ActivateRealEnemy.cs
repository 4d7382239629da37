using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActivateRealEnemy : MonoBehaviour
{
    public GameObject RealEnemy;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnEnable()
    {
        // Each enable starts a fresh 15-second wait; disabling earlier cancels it and the real
        // enemy stays hidden.
        StartCoroutine(WaitForDeadTrigger());
    }

    IEnumerator WaitForDeadTrigger()
    {
        yield return new WaitForSeconds(15);
        gameObject.SetActive(false);
        RealEnemy.SetActive(true);
    }
}
