using UnityEngine;

public class LevelFailTrigger : MonoBehaviour
{
    public Transform EnemyTransform;

    void Start()
    {

    }

    private void Update()
    {
        //Keeps the trigger on the enemys pos
        if (EnemyTransform)
        {
            // If the enemy is unset or destroyed, the trigger stays where it last was.
            transform.position = EnemyTransform.position;
            transform.rotation = EnemyTransform.rotation;
        }
    }


    private void OnTriggerEnter(Collider col)
    {
        //If player comes in contact with enemy then fail
        if (col.gameObject.tag.Equals("Player"))
        {
            // This fires on every entry, not only the first.
            GameManager.Instance.GameLoose(0);
        }
    }
}
