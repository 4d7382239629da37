using UnityEngine;
using UnityEngine.UI;

public class TextColorChange : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //Change colour of text if highlighted
    private void OnTransformChildrenChanged()
    {
        // Two children mean highlighted (black text); any other count gives white.
        if (transform.childCount.Equals(2))
        {
            GetComponentInChildren<Text>().color = Color.black;
        }
        else
        {
            GetComponentInChildren<Text>().color = Color.white;
        }
    }
}
